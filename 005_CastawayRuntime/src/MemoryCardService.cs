/*
 * Serves the guest's memory card RPCs by mapping two card ports onto host folders and real files.
 * HandleRpc bounds the guest send and receive buffers in emulated RAM and dispatches on the RPC
 * number to a handler that parses fixed offsets of the send buffer. It then writes the handler's
 * result into the first four bytes of the receive buffer and signals a kernel semaphore whose id
 * it reads from guest memory. Guest paths go through ResolveHostPath, which joins them with a
 * per-port current directory kept by chdir. Open returns integer handles into a table of host
 * FileStreams that read, write, seek, flush and close use until close or Dispose releases them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Buffers.Binary;
using System.Text;
using Castaway.Core;

namespace Castaway.Runtime;

public sealed class MemoryCardService : IDisposable
{
    /// <summary>
    /// Capacity reported to the guest by GetInfo, both in the info structure and through the three
    /// mirrored pointers.
    /// </summary>
    public const int CardCapacityClusters = 8192;
    /// <summary>
    /// Size in bytes of one directory table entry written by GetDir, and of the block that Read
    /// clears at its entry pointer.
    /// </summary>
    public const int EntryByteSize = 64;

    private readonly string _savesRootDir;
    public string SavesRootDir => _savesRootDir;
    private readonly EeKernel _kernel;
    /// <summary>
    /// Current directory per port, index 0 or 1, always stored with a leading slash and starting at
    /// the card root.
    /// </summary>
    private readonly string[] _currentPortDir = ["/", "/"];
    /// <summary>
    /// Open host streams keyed by the handle number returned to the guest; handles from both ports
    /// share this one table.
    /// </summary>
    private readonly Dictionary<int, FileStream> _openHandles = new();
    /// <summary>
    /// Next handle to give out; it starts at 1 and only increases, so a closed handle number is not
    /// handed out again.
    /// </summary>
    private int _nextFd = 1;

    /// <summary>
    /// A blank root falls back to a Saves folder under the working directory. The kernel may be
    /// left null, in which case HandleRpc skips the semaphore signal. Both slot folders are created
    /// up front so later path checks and listings find them.
    /// </summary>
    public MemoryCardService(string? savesRootDir = null, EeKernel? kernel = null)
    {
        _savesRootDir = string.IsNullOrWhiteSpace(savesRootDir)
            ? Path.GetFullPath(Path.Combine(Directory.GetCurrentDirectory(), "Saves"))
            : Path.GetFullPath(savesRootDir);
        _kernel = kernel!;
        
        Directory.CreateDirectory(GetSlotRootPath(0));
        Directory.CreateDirectory(GetSlotRootPath(1));
    }

    public string GetSlotRootPath(int port)
    {
        // Ports outside 0..1 are clamped rather than rejected, e.g. port 5 maps to mc1 and port -1
        // to mc0.
        int normalizedPort = Math.Clamp(port, 0, 1);
        return Path.Combine(_savesRootDir, $"mc{normalizedPort}");
    }

    /// <summary>
    /// Maps a guest name to a host path under the port's slot folder. A leading slash makes the
    /// name absolute to the card root; otherwise it is joined to the current directory, e.g.
    /// current "/SAVE" and "DATA.BIN" give mc0/SAVE/DATA.BIN.
    /// </summary>
    private string ResolveHostPath(int port, string guestName)
    {
        string slotRoot = GetSlotRootPath(port);
        string currentDir = _currentPortDir[Math.Clamp(port, 0, 1)].Trim('/');

        // Backslashes become forward slashes so both separator styles go through the same join
        // below.
        string normalizedGuest = guestName.Replace('\\', '/').Trim();
        string combinedPath;
        
        if (normalizedGuest.StartsWith('/'))
        {
            combinedPath = normalizedGuest.TrimStart('/');
        }
        else
        {
            if (string.IsNullOrEmpty(currentDir))
                combinedPath = normalizedGuest;
            else
                combinedPath = currentDir + "/" + normalizedGuest;
        }

        // GetFullPath collapses any ".." segments first, so the containment test below sees the
        // final location.
        string fullPath = Path.GetFullPath(Path.Combine(slotRoot, combinedPath));
        
        // Security check: Prevent generic directory traversals out of the memory card boundaries
        if (!fullPath.Equals(slotRoot, StringComparison.OrdinalIgnoreCase) &&
            !fullPath.StartsWith(slotRoot + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
        {
            // An escaping name resolves to the slot root itself, so Delete refuses it and Chdir
            // lands on "/" instead of acting outside the card.
            return slotRoot;
        }

        return fullPath;
    }

    /// <summary>
    /// Entry point for one RPC. Buffer addresses are masked to physical RAM offsets; a null send or
    /// receive address does nothing and returns 0. The method itself always returns 0, so the guest
    /// sees each outcome only through the receive buffer.
    /// </summary>
    public unsafe int HandleRpc(uint rpcNum, byte* ram, uint sendBufAddr, int sendSize, uint recvBufAddr, int recvSize, uint endParam = 0)
    {
        if (sendBufAddr == 0 || recvBufAddr == 0)
            return 0;

        uint physSend = sendBufAddr & CpuContext.RamMask;
        uint physRecv = recvBufAddr & CpuContext.RamMask;

        const long ramSize = 0x02000000;
        // The receive buffer must hold at least the four-byte result word inside the 32 MiB range.
        if (physRecv + 4L > ramSize)
            return 0;

        // Lengths get a floor (16 bytes to send, 4 to receive) so handlers can read fixed offsets,
        // and a ceiling at the end of RAM; e.g. sendSize 8 becomes 16, and a send buffer starting
        // 10 bytes before the end is cut to 10.
        int sendLength = (int)Math.Min(Math.Max(16L, sendSize), ramSize - physSend);
        int recvLength = (int)Math.Min(Math.Max(4L, recvSize), ramSize - physRecv);

        Span<byte> send = new Span<byte>(ram + physSend, sendLength);
        Span<byte> recv = new Span<byte>(ram + physRecv, recvLength);

        Console.WriteLine($"[MC RPC] rpc=0x{rpcNum:X2} sendSize={sendSize} recvSize={recvSize} endParam=0x{endParam:X8}");

        // Several numbers share one handler; 0x0E/0x7E and 0x11/0x12/0x80 report success without
        // doing anything, and unknown numbers also yield 0.
        int result = rpcNum switch
        {
            0x01 or 0x08 or 0x78 => HandleGetInfo(ram, send, recv, endParam), // GetInfo / getCardInfo / GetCardInfoSpecs
            0x02 or 0x72 => HandleOpen(send), // Open / open
            0x03 or 0x73 => HandleClose(send), // Close / close
            0x04 or 0x74 => HandleSeek(send), // Seek / lseek
            0x05 or 0x75 => HandleRead(ram, send, recv), // Read / Read
            0x06 or 0x76 => HandleWrite(ram, send), // Write / Write
            0x07 or 0x10 or 0x7C => HandleFormat(send), // Format / Format
            0x0A or 0x7A => HandleFlush(send), // Flush / flush
            0x0C => HandleChdir(ram, send), // Chdir (chdir syscall)
            0x0D or 0x7D => HandleGetDir(ram, send), // GetDir (getdir syscall, getEntry)
            0x0E or 0x7E => 0, // GetEntry / getEntrySpecs
            0x0F or 0x79 => HandleDelete(send), // Delete / delete
            0x11 or 0x12 or 0x80 => 0, // Mkdir / mkdir / refreshDirEntry
            0xFE => HandleInit(recv), // Init / init
            _ => 0
        };

        // Write the result back to the receive buffer immediately to prevent synchronization drift
        if (rpcNum != 0xFE)
        {
            // Init is excluded because HandleInit already fills the receive buffer with its own
            // result and version words.
            BinaryPrimitives.WriteInt32LittleEndian(recv.Slice(0, 4), result);
        }

        // Wake up the thread waiting on the memory card exit semaphore
        uint semaAddr = 0x004a4c18;
        // The semaphore id is read from a fixed guest address on each call; only a positive id is
        // signalled, and only when a kernel was supplied.
        if (semaAddr + 4 <= CpuContext.RamSize)
        {
            Span<byte> semaSpan = new Span<byte>(ram + semaAddr, 4);
            int semaId = BinaryPrimitives.ReadInt32LittleEndian(semaSpan);
            if (semaId > 0 && _kernel != null)
            {
                _kernel.SignalSema(semaId);
            }
        }

        return 0;
    }

    /// <summary>
    /// Writes result 0 and the two version words when the receive buffer has room for twelve bytes,
    /// otherwise only the result word.
    /// </summary>
    private static int HandleInit(Span<byte> recv)
    {
        if (recv.Length >= 12)
        {
            BinaryPrimitives.WriteInt32LittleEndian(recv.Slice(0, 4), 0); // result = 0
            BinaryPrimitives.WriteInt32LittleEndian(recv.Slice(4, 4), 0x210); // version = 0x0210 (major 2, minor 16)
            BinaryPrimitives.WriteInt32LittleEndian(recv.Slice(8, 4), 0x210); // currentVersion = 0x0210
        }
        else if (recv.Length >= 4)
        {
            BinaryPrimitives.WriteInt32LittleEndian(recv.Slice(0, 4), 0);
        }
        Console.WriteLine("[MC INIT] version=0x0210");
        return 0;


    }

    /// <summary>
    /// Reads port at offset 4, slot at 8 and an info pointer at 28 of the send buffer. The
    /// destination is endParam when nonzero, else that pointer, else a fixed address. The same
    /// type, capacity and formatted values are also written through three pointers stored in guest
    /// memory, each skipped when null or out of range.
    /// </summary>
    private unsafe int HandleGetInfo(byte* ram, ReadOnlySpan<byte> send, Span<byte> recv, uint endParam)
    {
        int port = send.Length >= 8 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(4, 4)) : 0;
        int slot = send.Length >= 12 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(8, 4)) : 0;
        uint recvPtr = send.Length >= 32 ? BinaryPrimitives.ReadUInt32LittleEndian(send.Slice(28, 4)) : 0;
        
        uint targetEndParam = endParam != 0 ? endParam : (recvPtr != 0 ? recvPtr : 0x005ac0c0);

        // Makes sure the slot folder exists before the card is reported as formatted.
        Directory.CreateDirectory(GetSlotRootPath(port));

        Console.WriteLine($"[MC GETINFO] port={port} slot={slot} targetEndParam=0x{targetEndParam:X8}");

        // McInfo structure at targetEndParam:
        //   offset 0:   type (int)
        //   offset 4:   totalClusters (int)
        //   offset 144: formatted (int)
        uint phys = targetEndParam & CpuContext.RamMask;
        // The structure is treated as 148 bytes so the formatted word at 144 fits; all three
        // writes are skipped unless that whole range lies inside RAM.
        if (phys + 148 <= CpuContext.RamSize)
        {
            BinaryPrimitives.WriteInt32LittleEndian(new Span<byte>(ram + phys, 4), 2); // PS2 standard memory card
            BinaryPrimitives.WriteInt32LittleEndian(new Span<byte>(ram + phys + 4, 4), CardCapacityClusters);
            BinaryPrimitives.WriteInt32LittleEndian(new Span<byte>(ram + phys + 144, 4), 1); // formatted
        }

        // _mcserv structure pointers are at 0x005abbb4 + 52/56/60
        uint p0 = BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(ram + 0x005abbb4 + 52, 4));
        uint p1 = BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(ram + 0x005abbb4 + 56, 4));
        uint p2 = BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(ram + 0x005abbb4 + 60, 4));

        if (p0 != 0 && (p0 & CpuContext.RamMask) + 4 <= CpuContext.RamSize)
            BinaryPrimitives.WriteInt32LittleEndian(new Span<byte>(ram + (p0 & CpuContext.RamMask), 4), 2);
        if (p1 != 0 && (p1 & CpuContext.RamMask) + 4 <= CpuContext.RamSize)
            BinaryPrimitives.WriteInt32LittleEndian(new Span<byte>(ram + (p1 & CpuContext.RamMask), 4), CardCapacityClusters);
        if (p2 != 0 && (p2 & CpuContext.RamMask) + 4 <= CpuContext.RamSize)
            BinaryPrimitives.WriteInt32LittleEndian(new Span<byte>(ram + (p2 & CpuContext.RamMask), 4), 1);

        // HandleRpc later writes the returned 0 over this same word.
        BinaryPrimitives.WriteInt32LittleEndian(recv.Slice(0, 4), 0);
        return 0;
    }

    /// <summary>
    /// Send layout: port at 0, slot at 4, flags at 8 and a NUL-terminated name from offset 20, read
    /// up to 1024 bytes. Returns a new positive handle, 0 for a directory open, or -4 when the file
    /// is missing and no create flag is set.
    /// </summary>
    private int HandleOpen(ReadOnlySpan<byte> send)
    {
        int port = send.Length >= 4 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(0, 4)) : 0;
        int slot = send.Length >= 8 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(4, 4)) : 0;
        int flags = send.Length >= 12 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(8, 4)) : 0;
        string name = send.Length > 20 ? ReadFixedCString(send.Slice(20, Math.Min(1024, send.Length - 20))) : string.Empty;

        string hostPath = ResolveHostPath(port, name);

        Console.WriteLine($"[MC OPEN] port={port} slot={slot} flags=0x{flags:X4} name='{name}' -> host='{hostPath}'");

        // A directory open creates the folder and hands back no handle, so no stream is stored.
        if ((flags & 0x0040) != 0) // FIO_O_DIROPEN / FIO_S_IFDIR
        {
            Directory.CreateDirectory(hostPath);
            return 0;
        }

        const int FIO_O_CREAT  = 0x0200;
        const int FIO_O_WRONLY = 0x0002;

        bool needsCreate = (flags & FIO_O_CREAT) != 0;
        bool needsWrite  = (flags & FIO_O_WRONLY) != 0;

        if (!File.Exists(hostPath) && !needsCreate)
        {
            return -4; // FIO_ENOENT
        }

        // Parent folders are created so a create inside a save folder that does not exist yet
        // still succeeds.
        string dirPath = Path.GetDirectoryName(hostPath)!;
        if (!string.IsNullOrEmpty(dirPath))
            Directory.CreateDirectory(dirPath);

        // OpenOrCreate keeps an existing file's contents, so a write from position 0 overwrites in
        // place without truncating.
        FileMode mode = needsCreate ? FileMode.OpenOrCreate : FileMode.Open;

        // Only the write bit is tested, so read-write flags that include it also open for writing;
        // without it, Write later returns -5 because the stream cannot write.
        FileAccess access = needsWrite ? FileAccess.ReadWrite : FileAccess.Read;

        // FileShare.ReadWrite lets the same host file be opened again under another handle.
        var fs = new FileStream(hostPath, mode, access, FileShare.ReadWrite);

        int fd = _nextFd++;
        _openHandles[fd] = fs;
        return fd;
    }

    /// <summary>
    /// Flushes and disposes the stream for the handle at send offset 0 and removes it from the
    /// table; an unknown handle gives -5.
    /// </summary>
    private int HandleClose(ReadOnlySpan<byte> send)
    {
        int fd = send.Length >= 4 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(0, 4)) : 0;
        Console.WriteLine($"[MC CLOSE] handle={fd}");
        if (_openHandles.Remove(fd, out var fs))
        {
            fs.Flush();
            fs.Dispose();
            return 0;
        }
        return -5; // FIO_EBADF
    }

    /// <summary>
    /// Send layout: handle at 0, size at 12, destination pointer at 24 and an optional entry
    /// pointer at 28. Returns the bytes actually read, which is less than size at end of file, or
    /// -5 for an unknown handle, a negative size or a destination past RAM.
    /// </summary>
    private unsafe int HandleRead(byte* ram, ReadOnlySpan<byte> send, Span<byte> recv)
    {
        int fd = send.Length >= 4 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(0, 4)) : 0;
        int size = send.Length >= 16 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(12, 4)) : 0;
        uint dataPtr = send.Length >= 28 ? BinaryPrimitives.ReadUInt32LittleEndian(send.Slice(24, 4)) : 0;
        uint entryPtr = send.Length >= 32 ? BinaryPrimitives.ReadUInt32LittleEndian(send.Slice(28, 4)) : 0;

        Console.WriteLine($"[MC READ] handle={fd} dataPtr=0x{dataPtr:X8} size={size}");

        if (!_openHandles.TryGetValue(fd, out var fs) || size < 0)
            return -5;

        uint phys = dataPtr & CpuContext.RamMask;
        if (phys + (uint)size > CpuContext.RamSize)
            return -5;

        Span<byte> dest = new Span<byte>(ram + phys, size);
        int bytesRead = 0;
        // A single Read may return fewer bytes than asked, so the loop keeps reading until size is
        // reached or the stream returns 0 at end of file.
        while (bytesRead < size)
        {
            int r = fs.Read(dest.Slice(bytesRead));
            if (r <= 0) break;
            bytesRead += r;
        }

        // Clear the entry at entryPtr if requested
        if (entryPtr != 0)
        {
            // Clearing is skipped when the 64-byte block would run past RAM; the read count is
            // returned either way.
            uint entryPhys = entryPtr & CpuContext.RamMask;
            if (entryPhys + EntryByteSize <= CpuContext.RamSize)
            {
                new Span<byte>(ram + entryPhys, EntryByteSize).Clear();
            }
        }

        return bytesRead;
    }

    /// <summary>
    /// Send layout: handle at 0, size at 12, header length at 20 (0 to 16), data pointer at 24, and
    /// the header bytes themselves inline from offset 32. The header is written first, then size
    /// bytes from guest RAM; e.g. a 4-byte header with size 100 returns 104.
    /// </summary>
    private unsafe int HandleWrite(byte* ram, ReadOnlySpan<byte> send)
    {
        int fd = send.Length >= 4 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(0, 4)) : 0;
        int size = send.Length >= 16 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(12, 4)) : 0;
        int headSize = send.Length >= 24 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(20, 4)) : 0;
        uint dataPtr = send.Length >= 28 ? BinaryPrimitives.ReadUInt32LittleEndian(send.Slice(24, 4)) : 0;

        Console.WriteLine($"[MC WRITE] handle={fd} headSize={headSize} dataPtr=0x{dataPtr:X8} size={size}");

        if (!_openHandles.TryGetValue(fd, out var fs) || !fs.CanWrite || size < 0 || headSize < 0 || headSize > 16)
            return -5;

        // A header longer than what follows offset 32 in the send buffer, or a nonzero size with a
        // null or out-of-range pointer, is rejected before anything is written.
        if (headSize > send.Length - 32 || (size > 0 && (dataPtr == 0 || (dataPtr & CpuContext.RamMask) + (uint)size > CpuContext.RamSize)))
            return -5;

        int bytesWritten = 0;

        if (headSize > 0 && (32 + headSize) <= send.Length)
        {
            fs.Write(send.Slice(32, headSize));
            bytesWritten += headSize;
        }

        if (size > 0 && dataPtr != 0)
        {
            uint phys = dataPtr & CpuContext.RamMask;
            if (phys + (uint)size <= CpuContext.RamSize)
            {
                fs.Write(new ReadOnlySpan<byte>(ram + phys, size));
                bytesWritten += size;
            }
        }

        // Each write is flushed at once so the host file holds the guest's data without waiting
        // for close.
        fs.Flush();
        return bytesWritten;
    }

    /// <summary>
    /// Send layout: handle at 0, offset at 16, origin at 20, where 1 is current, 2 is end and any
    /// other value is begin. Returns the new position, or -5 for an unknown handle.
    /// </summary>
    private int HandleSeek(ReadOnlySpan<byte> send)
    {
        int fd = send.Length >= 4 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(0, 4)) : 0;
        int offset = send.Length >= 20 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(16, 4)) : 0;
        int origin = send.Length >= 24 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(20, 4)) : 0;

        Console.WriteLine($"[MC SEEK] handle={fd} offset={offset} origin={origin}");

        if (!_openHandles.TryGetValue(fd, out var fs))
            return -5;

        SeekOrigin so = origin switch
        {
            1 => SeekOrigin.Current,
            2 => SeekOrigin.End,
            _ => SeekOrigin.Begin
        };
        return (int)fs.Seek(offset, so);
    }

    /// <summary>
    /// Flushes the stream for the handle at send offset 0, or returns -5 when that handle is not
    /// open.
    /// </summary>
    private int HandleFlush(ReadOnlySpan<byte> send)
    {
        int fd = send.Length >= 4 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(0, 4)) : 0;
        if (_openHandles.TryGetValue(fd, out var fs))
        {
            fs.Flush();
            return 0;
        }
        return -5;
    }

    /// <summary>
    /// Send layout: port at 0, a pointer at 16 that receives the previous directory, and the new
    /// directory name from 20. A missing target returns -4 and leaves the current directory as it
    /// was.
    /// </summary>
    private unsafe int HandleChdir(byte* ram, ReadOnlySpan<byte> send)
    {
        int port = send.Length >= 4 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(0, 4)) : 0;
        uint currDirPtr = send.Length >= 20 ? BinaryPrimitives.ReadUInt32LittleEndian(send.Slice(16, 4)) : 0;
        string newDir = send.Length > 20 ? ReadFixedCString(send.Slice(20, Math.Min(1024, send.Length - 20))) : string.Empty;

        int normalizedPort = Math.Clamp(port, 0, 1);

        if (currDirPtr != 0)
        {
            uint phys = currDirPtr & CpuContext.RamMask;
            // The copy happens before resolution, so the guest receives the directory that was
            // current when the call started, NUL-terminated.
            byte[] curDirBytes = Encoding.ASCII.GetBytes(_currentPortDir[normalizedPort] + '\0');
            if (phys + 32 <= CpuContext.RamSize && (long)phys + curDirBytes.Length <= CpuContext.RamSize)
            {
                curDirBytes.CopyTo(new Span<byte>(ram + phys, curDirBytes.Length));
            }
        }

        string target = ResolveHostPath(normalizedPort, newDir);
        Console.WriteLine($"[MC CHDIR] port={port} newDir='{newDir}' -> target='{target}'");
        if (!Directory.Exists(target))
            return -4; // FIO_ENOENT

        // The stored form is relative to the slot root with one leading slash, e.g. a target of
        // mc0/SAVE/SUB becomes "/SAVE/SUB" and the root itself becomes "/".
        string relative = Path.GetRelativePath(GetSlotRootPath(normalizedPort), target).Replace('\\', '/');
        _currentPortDir[normalizedPort] = relative == "." ? "/" : "/" + relative.Trim('/');
        
        return 0;
    }

    /// <summary>
    /// Send layout: port at 0, slot at 4, an unused word at 8, maximum entries at 12, table pointer
    /// at 16 and a pattern from 20. Returns the number of matches capped by the maximum, or -4 when
    /// the folder to search does not exist.
    /// </summary>
    private unsafe int HandleGetDir(byte* ram, ReadOnlySpan<byte> send)
    {
        int port = send.Length >= 4 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(0, 4)) : 0;
        int slot = send.Length >= 8 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(4, 4)) : 0;
        if (send.Length >= 12) { BinaryPrimitives.ReadInt32LittleEndian(send.Slice(8, 4)); } // notused2
        int maxent = send.Length >= 16 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(12, 4)) : 0;
        uint tablePtr = send.Length >= 20 ? BinaryPrimitives.ReadUInt32LittleEndian(send.Slice(16, 4)) : 0;
        string pattern = send.Length > 20 ? ReadFixedCString(send.Slice(20, Math.Min(1024, send.Length - 20))) : string.Empty;

        string target = ResolveHostPath(port, pattern);
        // A pattern naming the root or ending in a separator lists everything inside that folder;
        // otherwise the last component is a filter within its parent, e.g. "SAVE/DATA*" with the
        // current directory at the root searches mc0/SAVE with filter "DATA*".
        bool wantChild = target == GetSlotRootPath(port) || pattern.EndsWith('/') || pattern.EndsWith('\\');
        string searchDir = wantChild ? target : (System.IO.Path.GetDirectoryName(target) ?? GetSlotRootPath(port));
        string filter = wantChild ? "*" : System.IO.Path.GetFileName(target);
        if (string.IsNullOrEmpty(filter)) filter = "*";

        Console.WriteLine($"[MC GETDIR] port={port} slot={slot} maxEnt={maxent} tablePtr=0x{tablePtr:X8} pattern='{pattern}' -> dir='{searchDir}' filter='{filter}'");

        if (!Directory.Exists(searchDir))
            return -4; // FIO_ENOENT

        var entries = new DirectoryInfo(searchDir).GetFileSystemInfos(filter);
        // A maximum of zero or less means no cap.
        int limit = maxent <= 0 ? entries.Length : Math.Min(maxent, entries.Length);
        uint phys = tablePtr & CpuContext.RamMask;

        for (int i = 0; i < limit; i++)
        {
            // Entries are packed back to back, 64 bytes apart; writing stops at the first entry
            // that would pass the end of RAM.
            uint entryPhys = phys + (uint)(i * EntryByteSize);
            if (entryPhys + EntryByteSize > CpuContext.RamSize) break;

            WriteMcTableEntry(new Span<byte>(ram + entryPhys, EntryByteSize), entries[i]);
        }

        Console.WriteLine($"[MC GETDIR] returned {limit} entries");
        return limit;
    }

    /// <summary>
    /// Send layout: port at 0, slot at 4, name from offset 20. Files are deleted singly and folders
    /// recursively; a name that matches nothing returns -4.
    /// </summary>
    private int HandleDelete(ReadOnlySpan<byte> send)
    {
        int port = send.Length >= 4 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(0, 4)) : 0;
        int slot = send.Length >= 8 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(4, 4)) : 0;
        string name = send.Length > 20 ? ReadFixedCString(send.Slice(20, Math.Min(1024, send.Length - 20))) : string.Empty;

        string hostPath = ResolveHostPath(port, name);
        Console.WriteLine($"[MC DELETE] port={port} slot={slot} name='{name}'");

        // The slot root itself is never removed here; formatting handles that.
        if (Path.TrimEndingDirectorySeparator(hostPath).Equals(GetSlotRootPath(port), StringComparison.OrdinalIgnoreCase))
            return -4; // FIO_ENOENT

        // A name that escapes the card resolves to the root and is already refused by the check
        // above.
        if (File.Exists(hostPath))
        {
            File.Delete(hostPath);
            return 0;
        }
        if (Directory.Exists(hostPath))
        {
            Directory.Delete(hostPath, true);
            return 0;
        }
        return -4; // FIO_ENOENT
    }

    /// <summary>
    /// Port is read at offset 4 here, unlike Open and Delete where it sits at 0. The slot folder
    /// and everything in it is removed and recreated empty; the slot value is only logged.
    /// </summary>
    private int HandleFormat(ReadOnlySpan<byte> send)
    {
        // send[4..7] is port, send[8..11] is slot
        int port = send.Length >= 8 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(4, 4)) : 0;
        int slot = send.Length >= 12 ? BinaryPrimitives.ReadInt32LittleEndian(send.Slice(8, 4)) : 0;

        Console.WriteLine($"[MC FORMAT] port={port} slot={slot}");

        string slotRoot = GetSlotRootPath(port);
        if (Directory.Exists(slotRoot))
            Directory.Delete(slotRoot, true);
        Directory.CreateDirectory(slotRoot);

        return 0;
    }

    /// <summary>
    /// Fills one 64-byte table entry: cleared first, file length at offset 16 (0 for folders), a
    /// folder or file attribute word at 20, and the name at 32. At most 31 name bytes are copied,
    /// so the cleared last byte always ends the string.
    /// </summary>
    private static void WriteMcTableEntry(Span<byte> entry, FileSystemInfo info)
    {
        entry.Clear();
        bool isDir = info is DirectoryInfo;
        uint size = info is FileInfo f ? (uint)f.Length : 0;
        ushort attr = isDir ? (ushort)33831 : (ushort)33815;

        BinaryPrimitives.WriteUInt32LittleEndian(entry.Slice(16, 4), size);
        BinaryPrimitives.WriteUInt16LittleEndian(entry.Slice(20, 2), attr);

        byte[] nameBytes = Encoding.ASCII.GetBytes(info.Name);
        nameBytes.AsSpan(0, Math.Min(31, nameBytes.Length)).CopyTo(entry.Slice(32, 32));
    }

    /// <summary>
    /// Decodes ASCII up to the first zero byte, or the whole span when there is none; an empty span
    /// or a leading zero gives an empty string.
    /// </summary>
    private static string ReadFixedCString(ReadOnlySpan<byte> span)
    {
        int len = span.IndexOf((byte)0);
        if (len < 0) len = span.Length;
        return len == 0 ? string.Empty : Encoding.ASCII.GetString(span[..len]);
    }

    /// <summary>
    /// Disposes every stream still open and empties the table, so any handle the guest still holds
    /// afterwards is treated as unknown.
    /// </summary>
    public void Dispose()
    {
        foreach (var fs in _openHandles.Values)
            fs.Dispose();
        _openHandles.Clear();
    }
}
