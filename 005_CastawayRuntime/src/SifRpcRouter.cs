/*
 * Emulates the IOP side of SIF RPC inside guest RAM. Bind and call requests arrive either directly
 * or decoded from SIF DMA descriptor chains in HandleSifSetDma, and are routed by server ID to
 * handlers that read the guest send buffer and write results into the guest receive buffer.
 * BindRpc records each client address with its SID in _boundClients and patches the client struct.
 * CallRpc recovers the SID from that map or from the struct, dispatches the call, then runs the
 * guest completion callback. File and CD requests go to DvdVirtualFileSystem; pad, memory card and
 * audio servers delegate to their services; the remaining servers answer with fixed or
 * counter-based values.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Castaway.Core;

namespace Castaway.Runtime;

/// <summary>
/// High-Level Emulation (HLE) Dispatcher for SIF RPC calls.
/// Intercepts IOP Services (FILEIO, LOADFILE, IOPHEAP) and redirects file loads
/// to the host virtual file system (DvdVirtualFileSystem).
/// </summary>
public sealed class SifRpcRouter
{
    // ── Known SIF RPC Server IDs (SIDs) ──────────────────────────────────────
    public const uint SidFileIo   = 0x80000001;
    public const uint SidIopHeap  = 0x80000003;
    public const uint SidLoadFile = 0x80000006; // LOADFILE
    public const uint SidPad1     = 0x80000100;
    public const uint SidPad2     = 0x80000101;
    public const uint SidUsbKeybd = 0x80000211;
    public const uint SidMcServ   = 0x80000400;
    public const uint SidCdInit   = 0x80000592;
    public const uint SidCdSCmd   = 0x80000593;
    public const uint SidCdNCmd   = 0x80000595;
    public const uint SidCdReady  = 0x80000596;
    public const uint SidCdSearch = 0x80000597;
    public const uint SidCdDiskReady = 0x8000059A;
    public const uint SidCdMode      = 0x8000059C;
    public const uint SidLibSd       = 0x80000701;
    public const uint SidEaStream    = 0x00012345; // Custom EAStream streaming server SID

    private readonly EeKernel _kernel;
    private readonly DvdVirtualFileSystem _dvd;
    private readonly PadService _pad;
    private readonly MemoryCardService _mc;
    private readonly Spu2AudioService _audio;

    /// <summary>
    /// Keyed by the masked client address, holding the SID exactly as given at bind time, including
    /// 0.
    /// </summary>
    public IReadOnlyDictionary<uint, uint> BoundClients => _boundClients;
    private readonly Dictionary<uint, uint> _boundClients = new();

    /// <summary>
    /// Bump allocator for IOPHEAP: the pointer only grows and Free never reclaims space, so total
    /// allocations are capped by the 0x00800000 limit checked in HandleIopHeapRpc.
    /// </summary>
    private uint _nextIopHeapAddr = 0x00100000; // 1MB start
    /// <summary>
    /// Each LOAD_MODULE reply takes the next value, so the first module reported gets ID 10.
    /// </summary>
    private int _nextModuleId = 10;
    /// <summary>
    /// Returned by HandleSifSetDma and incremented once per call, whatever the descriptor count.
    /// </summary>
    private int _nextDmaId = 1;

    public SifRpcRouter(EeKernel kernel, DvdVirtualFileSystem dvd, PadService pad, MemoryCardService mc, Spu2AudioService audio)
    {
        _kernel = kernel;
        _dvd = dvd;
        _pad = pad;
        _mc = mc;
        _audio = audio;
    }

    /// <summary>
    /// Processes sceSifBindRpc request (bind client to RPC server).
    /// </summary>
    public unsafe int BindRpc(byte* ram, uint clientPtr, uint sid, uint mode)
    {
        // The client struct is treated as 40 bytes at the masked address; a null pointer or a
        // struct running past RAM is rejected with -1 and nothing is recorded.
        uint cAddr = clientPtr & CpuContext.RamMask;
        if (clientPtr == 0 || cAddr + 40 > CpuContext.RamSize)
        {
            return -1;
        }

        // Stored before the struct is patched; a later CallRpc finds this entry, even a 0 SID, and
        // does not reread offset 36.
        _boundClients[cAddr] = sid;

        // Write client SID to client struct offset 36
        var clientSpan = new Span<byte>(ram + cAddr, 40);
        // Only the guest struct gets the substitute for a zero SID; the map above still holds 0,
        // so calls through this client dispatch as SID 0.
        uint serverId = sid != 0 ? sid : 0xDEAD0001;
        BinaryPrimitives.WriteUInt32LittleEndian(clientSpan.Slice(36, 4), serverId);
        // Write buffer pointer (client + 64) to offset 28
        BinaryPrimitives.WriteUInt32LittleEndian(clientSpan.Slice(28, 4), clientPtr + 64);

        return 0;
    }

    /// <summary>
    /// Processes sceSifCallRpc request (invoke RPC function).
    /// </summary>
    public unsafe int CallRpc(CpuContext* ctx, byte* ram, uint clientPtr, uint rpcNum, uint mode, uint sendBuf, int sendSize, uint recvBuf, int recvSize, uint endFunc, uint endParam)
    {
        // The SID comes from the bind map first; only an unbound, non-null client whose 40-byte
        // struct fits in RAM falls back to reading offset 36, otherwise sid stays 0 and dispatch
        // takes the default branch.
        uint cAddr = clientPtr & CpuContext.RamMask;
        uint sid = 0;
        if (!_boundClients.TryGetValue(cAddr, out sid) && clientPtr != 0 && (cAddr + 40 <= CpuContext.RamSize))
        {
            sid = BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(ram + cAddr + 36, 4));
        }

        // EAStream method 0 calls are left out of the log; every other call is logged.
        if (sid != SidEaStream || rpcNum != 0)
        {
            Console.WriteLine($"[SIF RPC] {GetServerName(sid)} (SID=0x{sid:X8}) rpc=0x{rpcNum:X2} mode={mode} client=0x{clientPtr:X8} sendBuf=0x{sendBuf:X8}({sendSize}) recvBuf=0x{recvBuf:X8}({recvSize}) endFunc=0x{endFunc:X8} endParam=0x{endParam:X8}");
        }

        // endParam is forwarded because the memory card service receives it; the other handlers
        // ignore it.
        int callRes = DispatchRpcBySid(sid, rpcNum, ram, sendBuf, sendSize, recvBuf, recvSize, endParam);

        // The completion callback runs synchronously after the handler has filled the receive
        // buffer, getting endParam and the value ctx->GetU32(28) returns; with no CPU context it
        // is skipped.
        if (endFunc != 0 && ctx != null)
        {
            EeKernel.InvokeGuestCallback(ctx, ram, endFunc, endParam, 0, ctx->GetU32(28));
        }

        // Handlers implemented in this class always return 0, so a nonzero result can only come
        // from a delegated service.
        return callRes;
    }

    /// <summary>
    /// Used only for logging; all seven CD server IDs collapse to one name and any unlisted SID,
    /// including 0, reads as UNKNOWN.
    /// </summary>
    public static string GetServerName(uint sid)
    {
        return sid switch
        {
            SidFileIo => "FILEIO",
            SidIopHeap => "IOPHEAP",
            SidLoadFile => "LOADFILE",
            SidPad1 => "PAD1",
            SidPad2 => "PAD2",
            SidUsbKeybd => "USBKEYBD",
            SidMcServ => "MCSERV",
            SidCdInit or SidCdSCmd or SidCdNCmd or SidCdReady or SidCdSearch or SidCdDiskReady or SidCdMode => "CDVD",
            SidLibSd => "LIBSD",
            SidEaStream => "EASTREAM",
            _ => "UNKNOWN"
        };
    }

    /// <summary>
    /// Public so a request can be dispatched by SID without a client struct.
    /// </summary>
    public unsafe int DispatchRpcBySid(uint sid, uint rpcNum, byte* ram, uint sendBufAddr, int sendSize, uint recvBufAddr, int recvSize, uint endParam = 0)
    {
        switch (sid)
        {
            case SidFileIo:
                return HandleFileIoRpc(rpcNum, ram, sendBufAddr, sendSize, recvBufAddr, recvSize);
            case SidIopHeap:
                return HandleIopHeapRpc(rpcNum, ram, sendBufAddr, sendSize, recvBufAddr, recvSize);
            case SidLoadFile:
                return HandleLoadFileRpc(rpcNum, ram, sendBufAddr, sendSize, recvBufAddr, recvSize);
            case SidPad1:
            case SidPad2:
                return _pad.HandleRpc(sid, rpcNum, ram, sendBufAddr, sendSize, recvBufAddr, recvSize);
            case SidUsbKeybd:
                return HandleUsbKeybdRpc(rpcNum, ram, recvBufAddr, recvSize);
            case SidMcServ:
                return _mc.HandleRpc(rpcNum, ram, sendBufAddr, sendSize, recvBufAddr, recvSize, endParam);
            case SidCdInit:
            case SidCdSCmd:
            case SidCdNCmd:
            case SidCdReady:
            case SidCdSearch:
            case SidCdDiskReady:
            case SidCdMode:
                return HandleCdvdRpc(sid, rpcNum, ram, sendBufAddr, sendSize, recvBufAddr, recvSize);
            case SidLibSd:
                return _audio.HandleLibSdRpc(rpcNum, ram, sendBufAddr, sendSize, recvBufAddr, recvSize);
            case SidEaStream:
                return _audio.HandleEaStreamRpc(rpcNum, ram, sendBufAddr, sendSize, recvBufAddr, recvSize);
            default:
                // Generic fallback: zero out receive buffer
                if (recvBufAddr != 0 && recvSize >= 4)
                {
                    // Unknown SIDs answer with a zero first word when the receive buffer holds at
                    // least 4 bytes, and report success.
                    var recvSpan = RamSpan(ram, recvBufAddr, 4);
                    if (recvSpan.Length >= 4)
                    {
                        BinaryPrimitives.WriteInt32LittleEndian(recvSpan, 0);
                    }
                }
                return 0;
        }
    }

    // ── IOP Service: FILEIO ──────────────────────────────────────────────────

    private unsafe int HandleFileIoRpc(uint rpcNum, byte* ram, uint sendBufAddr, int sendSize, uint recvBufAddr, int recvSize)
    {
        // Access IOP RAM views
        var sendSpan = sendBufAddr != 0 ? RamSpan(ram, sendBufAddr, Math.Max(16, sendSize)) : Span<byte>.Empty;
        // Each span is at least 16 or 4 bytes even when the guest size is smaller (for example
        // sendSize 0 still exposes 16 bytes), but RamSpan cuts it at the end of RAM, so the length
        // checks below still matter.
        var recvSpan = recvBufAddr != 0 ? RamSpan(ram, recvBufAddr, Math.Max(4, recvSize)) : Span<byte>.Empty;

        // The method result goes into the first word of the receive buffer; the handler's own
        // return is always 0.
        int res = 0;

        switch (rpcNum)
        {
            // Send layout: flags at 0, NUL-terminated path from offset 8; the fd or error code
            // from the VFS is passed back unchanged.
            case 0: // FIO_METHOD_OPEN
                if (sendSpan.Length >= 12)
                {
                    int flags = BinaryPrimitives.ReadInt32LittleEndian(sendSpan.Slice(0, 4));
                    // Path is at offset 8
                    string rawPath = ReadCString(sendSpan.Slice(8));
                    res = _dvd.Open(rawPath, flags);
                    Console.WriteLine($"[FILEIO OPEN] path='{rawPath}' flags={flags} -> fd={res}");
                }
                break;
            case 1: // FIO_METHOD_CLOSE
                if (sendSpan.Length >= 4)
                {
                    int fd = BinaryPrimitives.ReadInt32LittleEndian(sendSpan.Slice(0, 4));
                    res = _dvd.Close(fd);
                    Console.WriteLine($"[FILEIO CLOSE] fd={fd} -> res={res}");
                }
                break;
            // Send layout: fd at 0, guest destination at 4, byte count at 8 and an optional
            // 32-byte buffer address at 12.
            case 2: // FIO_METHOD_READ
                if (sendSpan.Length >= 12)
                {
                    int fd = BinaryPrimitives.ReadInt32LittleEndian(sendSpan.Slice(0, 4));
                    uint dstAddr = BinaryPrimitives.ReadUInt32LittleEndian(sendSpan.Slice(4, 4));
                    int size = BinaryPrimitives.ReadInt32LittleEndian(sendSpan.Slice(8, 4));
                    // Heap address of cbuf from iopmem is at offset 12
                    uint cbufAddr = sendSpan.Length >= 16 ? BinaryPrimitives.ReadUInt32LittleEndian(sendSpan.Slice(12, 4)) : 0;

                    // That buffer is cleared before the read, and only when all 32 bytes fit
                    // inside RAM.
                    if (cbufAddr != 0 && (cbufAddr & CpuContext.RamMask) + 32 <= CpuContext.RamSize)
                    {
                        new Span<byte>(ram + (int)(cbufAddr & CpuContext.RamMask), 32).Clear();
                    }

                    // Data lands directly at dstAddr in guest RAM; the result is whatever
                    // ReadToRam returns as the read count.
                    res = _dvd.ReadToRam(fd, ram, dstAddr, size);
                    // For example, a 32-byte read on fd 0 is not logged, while a 32-byte read on
                    // fd 3 or a 128-byte read on fd 0 is.
                    if (fd != 0 || size > 64) // Only log large reads or non-stdin files to avoid log spam
                    {
                        Console.WriteLine($"[FILEIO READ] fd={fd} buf=0x{dstAddr:X8} size={size} -> read={res}");
                    }
                }
                break;
            // Nothing is written anywhere; the requested size at offset 8 is echoed back as if
            // every byte had been written.
            case 3: // FIO_METHOD_WRITE
                if (sendSpan.Length >= 12)
                {
                    res = BinaryPrimitives.ReadInt32LittleEndian(sendSpan.Slice(8, 4));
                }
                break;
            case 4: // FIO_METHOD_LSEEK
                if (sendSpan.Length >= 12)
                {
                    int fd = BinaryPrimitives.ReadInt32LittleEndian(sendSpan.Slice(0, 4));
                    int offset = BinaryPrimitives.ReadInt32LittleEndian(sendSpan.Slice(4, 4));
                    int whence = BinaryPrimitives.ReadInt32LittleEndian(sendSpan.Slice(8, 4));
                    // The VFS seek result is narrowed to int before being returned to the guest.
                    res = (int)_dvd.Seek(fd, offset, whence);
                    Console.WriteLine($"[FILEIO LSEEK] fd={fd} offset={offset} whence={whence} -> res={res}");
                }
                break;
            default:
                // Unknown FILEIO methods report 0 without touching the VFS.
                res = 0;
                break;
        }

        if (recvSpan.Length >= 4)
        {
            BinaryPrimitives.WriteInt32LittleEndian(recvSpan.Slice(0, 4), res);
        }

        return 0; // SIF RPC server handler return
    }

    // ── IOP Service: IOPHEAP ─────────────────────────────────────────────────

    private unsafe int HandleIopHeapRpc(uint rpcNum, byte* ram, uint sendBufAddr, int sendSize, uint recvBufAddr, int recvSize)
    {
        var sendSpan = sendBufAddr != 0 ? RamSpan(ram, sendBufAddr, Math.Max(4, sendSize)) : Span<byte>.Empty;
        var recvSpan = recvBufAddr != 0 ? RamSpan(ram, recvBufAddr, Math.Max(4, recvSize)) : Span<byte>.Empty;

        uint resultPtr = 0;

        // Example: with the pointer at 0x00100000, Alloc(100) rounds to 128, returns 0x00100000
        // and moves the pointer to 0x00100080.
        if (rpcNum == 1)
        {
            // IOPMEM_METHOD_ALLOC(uint size)
            if (sendSpan.Length >= 4)
            {
                uint size = BinaryPrimitives.ReadUInt32LittleEndian(sendSpan.Slice(0, 4));
                uint aligned = (size + 63u) & ~63u;
                // A request that would pass 0x00800000 returns 0; the pointer stays put so a
                // smaller request can still succeed afterwards.
                if (_nextIopHeapAddr + aligned <= 0x00800000)
                {
                    resultPtr = _nextIopHeapAddr;
                    _nextIopHeapAddr += aligned;
                }
                else
                {
                    // When the heap cannot hold the request, the result is 0 and the pointer does
                    // not advance.
                    resultPtr = 0;
                }
                if (_audio.EnableTraceLogging)
                {
                    Console.WriteLine($"[IOP_HEAP] Alloc({size} bytes, aligned={aligned}) -> 0x{resultPtr:X8} (next=0x{_nextIopHeapAddr:X8})");
                }
            }
        }
        else if (rpcNum == 2)
        {
            // IOPMEM_METHOD_FREE(uint addr)
            if (_audio.EnableTraceLogging && sendSpan.Length >= 4)
            {
                uint addr = BinaryPrimitives.ReadUInt32LittleEndian(sendSpan.Slice(0, 4));
                Console.WriteLine($"[IOP_HEAP] Free(0x{addr:X8})");
            }
        }

        // Free and unknown methods report 0 because resultPtr keeps its initial value.
        if (recvSpan.Length >= 4)
        {
            BinaryPrimitives.WriteUInt32LittleEndian(recvSpan.Slice(0, 4), resultPtr);
        }

        return 0;
    }

    // ── IOP Service: LOADFILE ────────────────────────────────────────────────

    private unsafe int HandleLoadFileRpc(uint rpcNum, byte* ram, uint sendBufAddr, int sendSize, uint recvBufAddr, int recvSize)
    {
        // The span is at least 8 bytes so the two-word LOAD_MODULE reply fits when RAM allows.
        var recvSpan = recvBufAddr != 0 ? RamSpan(ram, recvBufAddr, Math.Max(8, recvSize)) : Span<byte>.Empty;

        if (rpcNum == 0xFF)
        {
            // IOBY_METHOD_VERSION
            if (recvSpan.Length >= 4)
            {
                // Four ASCII bytes are copied with no terminator, overwriting only the first word.
                var vers = Encoding.ASCII.GetBytes("3000");
                vers.CopyTo(recvSpan.Slice(0, 4));
            }
        }
        else
        {
            // LOAD_MODULE
            if (recvSpan.Length >= 4)
            {
                int newModId = _nextModuleId++;
                BinaryPrimitives.WriteInt32LittleEndian(recvSpan.Slice(0, 4), newModId);
                if (recvSpan.Length >= 8)
                {
                    // The second word is zeroed only when 8 bytes are available.
                    BinaryPrimitives.WriteInt32LittleEndian(recvSpan.Slice(4, 4), 0);
                }
            }
        }

        return 0;
    }

    // ── IOP Service: USBKEYBD ────────────────────────────────────────────────

    private static unsafe int HandleUsbKeybdRpc(uint rpcNum, byte* ram, uint recvBufAddr, int recvSize)
    {
        if (recvBufAddr != 0 && recvSize >= 4)
        {
            // At most 64 bytes are cleared, so a larger guest receive buffer keeps its contents
            // beyond that point.
            var recvSpan = RamSpan(ram, recvBufAddr, Math.Min(recvSize, 64));
            if (recvSpan.Length >= 4)
            {
                recvSpan.Clear(); // Zero out the keyboard struct to represent "no keyboard connected"
                // Write return code: 1
                BinaryPrimitives.WriteInt32LittleEndian(recvSpan.Slice(0, 4), 1);
            }
        }
        return 0;
    }

    // ── IOP Service: CDVD ────────────────────────────────────────────────────

    private unsafe int HandleCdvdRpc(uint sid, uint rpcNum, byte* ram, uint sendBufAddr, int sendSize, uint recvBufAddr, int recvSize)
    {
        var sendSpan = sendBufAddr != 0 ? RamSpan(ram, sendBufAddr, Math.Max(4, sendSize)) : Span<byte>.Empty;
        var recvSpan = recvBufAddr != 0 ? RamSpan(ram, recvBufAddr, Math.Max(4, recvSize)) : Span<byte>.Empty;

        // Only the server ID picks the reply here, except for NCMD and SCMD, which also look at
        // rpcNum.
        switch (sid)
        {
            case SidCdInit:
                if (recvSpan.Length >= 4)
                {
                    // Init result (1)
                    BinaryPrimitives.WriteInt32LittleEndian(recvSpan.Slice(0, 4), 1);
                }
                break;
            case SidCdReady:
            case SidCdDiskReady:
                if (recvSpan.Length >= 4)
                {
                    // Ready = Complete (2)
                    BinaryPrimitives.WriteInt32LittleEndian(recvSpan.Slice(0, 4), 2);
                }
                break;
            case SidCdMode:
                if (recvSpan.Length >= 4)
                {
                    // Disk type (18)
                    BinaryPrimitives.WriteInt32LittleEndian(recvSpan.Slice(0, 4), 18);
                }
                break;
            // The send buffer must hold at least 40 bytes; when sendSize equals 292 the path
            // starts at 32, for any other size it starts at 36.
            case SidCdSearch:
                if (sendBufAddr != 0 && sendSpan.Length >= 40)
                {
                    // fileTOC entry path starts at offset 32
                    int pathOffset = sendSize == 292 ? 32 : 36;
                    string rawPath = ReadCString(sendSpan.Slice(pathOffset));

                    // The lookup result is written back into the guest's own send buffer at
                    // sendBufAddr, and the receive word reports 1 when found, 0 otherwise.
                    bool found = _dvd.PopulateCdlFileStruct(ram, sendBufAddr, rawPath);
                    Console.WriteLine($"[CDVD SEARCH] path='{rawPath}' found={found}");

                    if (recvSpan.Length >= 4)
                    {
                        BinaryPrimitives.WriteInt32LittleEndian(recvSpan.Slice(0, 4), found ? 1 : 0);
                    }
                }
                break;
            // Other NCMD methods do nothing but still get the reply below.
            case SidCdNCmd:
                // CDVD_ReadSectors RPC Method is 1 or 15
                if (rpcNum == 1 || rpcNum == 15)
                {
                    if (sendSpan.Length >= 12)
                    {
                        uint lba = BinaryPrimitives.ReadUInt32LittleEndian(sendSpan.Slice(0, 4));
                        uint sectorCount = BinaryPrimitives.ReadUInt32LittleEndian(sendSpan.Slice(4, 4));
                        uint dstAddr = BinaryPrimitives.ReadUInt32LittleEndian(sendSpan.Slice(8, 4));
                        // The success flag is only logged; the guest always receives 1.
                        bool ok = _dvd.ReadSectorsToRam(lba, sectorCount, ram, dstAddr);
                        Console.WriteLine($"[CDVD READ_SECTORS] lba={lba} sectors={sectorCount} dst=0x{dstAddr:X8} ok={ok}");
                    }
                }
                if (recvSpan.Length >= 4)
                {
                    BinaryPrimitives.WriteInt32LittleEndian(recvSpan.Slice(0, 4), 1);
                }
                break;
            case SidCdSCmd:
                // A clock request whose receive buffer is shorter than 8 bytes falls through to
                // the 1 reply, like every other SCMD method.
                if (rpcNum == 1 && recvSpan.Length >= 8)
                {
                    // CDVD_ReadClock receive: 8 bytes BCD
                    recvSpan[0] = 0x00; // Status
                    recvSpan[1] = 0x00; // Sec
                    recvSpan[2] = 0x30; // Min
                    recvSpan[3] = 0x12; // Hour (12:30)
                    recvSpan[4] = 0x00;
                    recvSpan[5] = 0x15; // Day
                    recvSpan[6] = 0x09; // Month
                    recvSpan[7] = 0x07; // Year
                }
                else if (recvSpan.Length >= 4)
                {
                    // Receive Ready = Complete (1)
                    BinaryPrimitives.WriteInt32LittleEndian(recvSpan.Slice(0, 4), 1);
                }
                break;
        }

        return 0; // SIF RPC server handler return
    }

    /// <summary>
    /// Performs HLE of sceSifSetDma. Moves IOP RPC data instantly,
    /// and dispatches SIF RPC bind/call commands inline.
    /// </summary>
    public unsafe int HandleSifSetDma(CpuContext* ctx, byte* ram, uint sddAddr, uint count)
    {
        // Each descriptor takes 16 bytes: source at 0, destination at 4, size at 8, attributes at
        // 12.
        uint sAddr = sddAddr & CpuContext.RamMask;
        for (uint i = 0; i < count; i++)
        {
            uint sddOffset = sAddr + i * 16;
            // Processing stops at the first descriptor that would run past RAM, so the rest of the
            // chain is dropped, not skipped.
            if (sddOffset + 16 > CpuContext.RamSize)
            {
                break;
            }

            var sdd = new ReadOnlySpan<byte>(ram + sddOffset, 16);
            uint src = BinaryPrimitives.ReadUInt32LittleEndian(sdd.Slice(0, 4));
            uint dest = BinaryPrimitives.ReadUInt32LittleEndian(sdd.Slice(4, 4));
            int size = BinaryPrimitives.ReadInt32LittleEndian(sdd.Slice(8, 4));
            uint attr = BinaryPrimitives.ReadUInt32LittleEndian(sdd.Slice(12, 4));

            // Empty or sourceless descriptors, and those whose source block overruns RAM, are
            // skipped without stopping the loop.
            if (src == 0 || size <= 0)
            {
                continue;
            }

            uint srcOffset = src & CpuContext.RamMask;
            if (srcOffset + size > CpuContext.RamSize)
            {
                continue;
            }

            // A block is inspected as a command packet when either 0x44 attribute bit is set or it
            // has no destination.
            bool isRpcDataBlock = (attr & 0x44) != 0 || dest == 0;
            bool handledAsCommand = false;
            if (isRpcDataBlock && size >= 16)
            {
                var hdr = new ReadOnlySpan<byte>(ram + srcOffset, size);
                // The command word sits at offset 8 of the packet header.
                uint cmdMark = BinaryPrimitives.ReadUInt32LittleEndian(hdr.Slice(8, 4));

                if (cmdMark == 0x80000009 && size >= 40)
                {
                    // SIF_CMD_RPCBIND
                    uint clientPtr = BinaryPrimitives.ReadUInt32LittleEndian(hdr.Slice(28, 4));
                    uint servId = BinaryPrimitives.ReadUInt32LittleEndian(hdr.Slice(32, 4));
                    BindRpc(ram, clientPtr, servId, 0);
                    handledAsCommand = true;
                }
                else if (cmdMark == 0x8000000A && size >= 48)
                {
                    // SIF_CMD_RPCCALL
                    int senderSize = BinaryPrimitives.ReadInt32LittleEndian(hdr.Slice(16, 4));
                    uint recvBufAddr = BinaryPrimitives.ReadUInt32LittleEndian(hdr.Slice(20, 4));
                    int recvBufSize = BinaryPrimitives.ReadInt32LittleEndian(hdr.Slice(24, 4));
                    uint clientPtr = BinaryPrimitives.ReadUInt32LittleEndian(hdr.Slice(32, 4));
                    uint rpcNum = BinaryPrimitives.ReadUInt32LittleEndian(hdr.Slice(36, 4));

                    // Link with previous SDD block: its address contains the actual RPC send buffer data
                    uint rpcDataAddr = i > 0 ? BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(ram + sAddr + (i - 1) * 16, 4)) : 0;

                    // No endFunc is passed, so no guest completion callback runs for calls made
                    // through DMA.
                    CallRpc(ctx, ram, clientPtr, rpcNum, 0, rpcDataAddr, senderSize, recvBufAddr, recvBufSize, 0, 0);
                    handledAsCommand = true;
                }
            }

            // If not an RPC bind/call command, but is a data transfer block
            // followed by an RPC call command, do not copy it physically:
            // it holds the send data of that call.
            if (!handledAsCommand && i + 1 < count)
            {
                uint nextSddOffset = sAddr + (i + 1) * 16;
                if (nextSddOffset + 16 <= CpuContext.RamSize)
                {
                    var nextSdd = new ReadOnlySpan<byte>(ram + nextSddOffset, 16);
                    uint nextSrc = BinaryPrimitives.ReadUInt32LittleEndian(nextSdd.Slice(0, 4));
                    int nextSize = BinaryPrimitives.ReadInt32LittleEndian(nextSdd.Slice(8, 4));
                    uint nextAttr = BinaryPrimitives.ReadUInt32LittleEndian(nextSdd.Slice(12, 4));

                    uint nextSrcOff = nextSrc & CpuContext.RamMask;
                    // The next descriptor is recognised by its attribute bits, a size of at least
                    // 48 and the call command word; its destination is not checked.
                    if ((nextAttr & 0x44) != 0 && nextSize >= 48 && nextSrcOff + 12 <= CpuContext.RamSize)
                    {
                        uint nextCmdMark = BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(ram + nextSrcOff + 8, 4));
                        if (nextCmdMark == 0x8000000A)
                        {
                            handledAsCommand = true; // Skip physical copy
                        }
                    }
                }
            }

            // Generic DMA copy
            if (!handledAsCommand && dest != 0)
            {
                // Remaining blocks with a destination are copied into IOP RAM through the audio
                // service; blocks with destination 0 are never copied.
                _audio.WriteIopRam(dest, new ReadOnlySpan<byte>(ram + srcOffset, size));
            }
        }

        return _nextDmaId++;
    }

    /// <summary>
    /// Masks the address into RAM and shortens the span at the RAM end, e.g. an offset 8 bytes
    /// before the end asked for 16 gives 8 bytes; callers check Length before using it.
    /// </summary>
    private static unsafe Span<byte> RamSpan(byte* ram, uint addr, int length)
    {
        uint offset = addr & CpuContext.RamMask;
        int available = (int)(CpuContext.RamSize - offset);
        return new Span<byte>(ram + offset, Math.Min(length, available));
    }

    /// <summary>
    /// Reads up to the first NUL, or the whole span when none is present, decoding as ASCII; a
    /// leading NUL or empty span yields an empty string.
    /// </summary>
    private static string ReadCString(ReadOnlySpan<byte> span)
    {
        int len = span.IndexOf((byte)0);
        if (len < 0)
        {
            len = span.Length;
        }

        return len > 0 ? Encoding.ASCII.GetString(span.Slice(0, len)) : string.Empty;
    }
}
