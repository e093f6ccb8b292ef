/*
 * Models a ten-channel DMA controller that keeps per-channel register sets and moves data in
 * 16-byte quadwords. A write to a channel's control register with bit 0x100 set starts a transfer
 * at once. The transfer runs as a normal, interleaved or tag-chained transfer, chosen by two mode
 * bits. Data goes to per-peripheral callbacks, into RAM through a VIF1 read callback, or between
 * main RAM and the context's scratchpad. Every transfer ends by clearing the start bit and raising
 * a DMAC interrupt through the kernel. Addresses are resolved through GetDmaPointerSpan, which
 * truncates spans at the end of the backing memory instead of wrapping.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using Castaway.Core;

namespace Castaway.Runtime;

/// <summary>
/// Plain register storage for one channel; all side effects live in DmaController.
/// </summary>
public sealed class DmaChannelRegisters
{
    public DmaChannelId ChannelId { get; init; }
    public uint Chcr { get; set; }
    public uint Madr { get; set; }
    public uint Qwc { get; set; }
    public uint Tadr { get; set; }
    public uint Asr0 { get; set; }
    public uint Asr1 { get; set; }
    public uint Sadr { get; set; }
}

/// <summary>
/// Only WriteChannelRegister and ExecuteChannelTransfer start work. The helpers below update MADR,
/// QWC, SADR and TADR in place, so a channel's registers show where a transfer stopped.
/// </summary>
public sealed class DmaController
{
    public const int ChannelCount = 10;
    public const int QuadwordBytes = 16;

    public delegate int Vif1ReadHandler(Span<byte> dest);

    private readonly EeKernel _kernel;
    /// <summary>
    /// Indexed by the numeric value of DmaChannelId; the constructor fills every slot, so lookups
    /// never see null.
    /// </summary>
    private readonly DmaChannelRegisters[] _channels = new DmaChannelRegisters[ChannelCount];

    public uint Pcr { get; set; }
    public uint Sqwc { get; set; }
    public uint Rbsr { get; set; }
    public uint Rbor { get; set; }
    public uint Stadr { get; set; }
    public uint Ctrl { get; set; } = 1u;
    public uint Enabler { get; set; } = 0x1201u;

    /// <summary>
    /// Sinks for outgoing data; a channel whose sink is null has its data dropped silently.
    /// </summary>
    public Action<ReadOnlySpan<byte>>? OnVif0Data { get; set; }
    public Action<ReadOnlySpan<byte>>? OnVif1Data { get; set; }
    public unsafe Vif1ReadHandler? OnVif1ReadData { get; set; }
    public Action<ReadOnlySpan<byte>>? OnGifData { get; set; }
    public Action<ReadOnlySpan<byte>>? OnSif1Data { get; set; }

    public static bool CaptureDebugPackets { get; set; }
    public long TotalQuadwordsTransferred { get; private set; }

    /// <summary>
    /// Filled only while CaptureDebugPackets is set and cleared at the start of every transfer, so
    /// it holds the bytes dispatched by the latest transfer.
    /// </summary>
    private readonly List<byte> _lastTransferredPacket = new();
    public IReadOnlyList<byte> LastTransferredPacket => _lastTransferredPacket;

    public DmaController(EeKernel kernel)
    {
        _kernel = kernel;
        for (int i = 0; i < ChannelCount; i++)
        {
            _channels[i] = new DmaChannelRegisters { ChannelId = (DmaChannelId)i };
        }
    }

    public DmaChannelRegisters GetChannel(DmaChannelId id) => _channels[(int)id];

    /// <summary>
    /// Out-of-range indexes are clamped to the first or last channel rather than throwing; for
    /// example, -3 reads channel 0 and 12 reads channel 9.
    /// </summary>
    public DmaChannelRegisters GetChannel(int index) => _channels[Math.Clamp(index, 0, 9)];

    /// <summary>
    /// Returns -1 for any address other than the ten exact channel bases, so callers must subtract
    /// the base before passing a register offset.
    /// </summary>
    public static int TryMapBaseToChannelIndex(uint baseAddr)
    {
        return baseAddr switch
        {
            0x10008000 => 0, // VIF0
            0x10009000 => 1, // VIF1
            0x1000A000 => 2, // GIF
            0x1000B000 => 3, // IPU_FROM
            0x1000B400 => 4, // IPU_TO
            0x1000C000 => 5, // SIF0
            0x1000C400 => 6, // SIF1
            0x1000C800 => 7, // SIF2
            0x1000D000 => 8, // FROM_SPR
            0x1000D400 => 9, // TO_SPR
            _ => -1
        };
    }

    /// <summary>
    /// Offsets without a register read as 0.
    /// </summary>
    public uint ReadChannelRegister(int channelIdx, uint regOffset)
    {
        var ch = _channels[channelIdx];
        return regOffset switch
        {
            0x00 => ch.Chcr,
            0x10 => ch.Madr,
            0x20 => ch.Qwc,
            0x30 => ch.Tadr,
            0x40 => ch.Asr0,
            0x50 => ch.Asr1,
            0x80 => ch.Sadr,
            _ => 0
        };
    }

    /// <summary>
    /// Only the control register offset has a side effect: a write with bit 0x100 set runs the
    /// whole transfer synchronously before returning. MADR, QWC and TADR must therefore be written
    /// first.
    /// </summary>
    public unsafe void WriteChannelRegister(CpuContext* ctx, byte* ram, int channelIdx, uint regOffset, uint value)
    {
        var ch = _channels[channelIdx];
        switch (regOffset)
        {
            case 0x00:
                ch.Chcr = value;
                if ((value & 0x100u) != 0) ExecuteChannelTransfer(ctx, ram, ch);
                break;
            case 0x10:
                ch.Madr = value;
                break;
            case 0x20:
                // QWC keeps only its low 16 bits, so at most 65535 quadwords per block.
                ch.Qwc = value & 0xFFFFu;
                break;
            case 0x30:
                ch.Tadr = value;
                break;
            case 0x40:
                ch.Asr0 = value;
                break;
            case 0x50:
                ch.Asr1 = value;
                break;
            case 0x80:
                // The mask keeps SADR quadword-aligned and within the 16 KiB scratchpad range; for
                // example, 0x4017 becomes 0x0010.
                ch.Sadr = value & 0x3FF0u;
                break;
        }
    }

    /// <summary>
    /// The interrupt fires after every start, even when the selected mode moved nothing because QWC
    /// was 0.
    /// </summary>
    public unsafe void ExecuteChannelTransfer(CpuContext* ctx, byte* ram, DmaChannelRegisters ch)
    {
        _lastTransferredPacket.Clear();
        // Bits 2-3 of CHCR pick the mode: 0 normal, 1 chain, 2 or 3 interleave.
        int mode = (int)((ch.Chcr >> 2) & 3);

        switch (mode)
        {
            case 0:
                ExecuteNormalTransfer(ctx, ram, ch);
                break;
            case 1:
                ExecuteChainTransfer(ctx, ram, ch);
                break;
            case 2:
            case 3:
                ExecuteInterleaveTransfer(ctx, ram, ch);
                break;
        }

        ch.Chcr &= ~0x100u; // Clear STR
        _kernel.FireDmacInterrupt(ctx, ram, (int)ch.ChannelId);
    }

    private unsafe void ExecuteNormalTransfer(CpuContext* ctx, byte* ram, DmaChannelRegisters ch)
    {
        uint qwc = ch.Qwc & 0xFFFFu;
        // With no quadwords to move, the registers stay unchanged.
        if (qwc == 0) return;

        if (ch.ChannelId == DmaChannelId.FromSpr)
        {
            TransferScratchpadToMainRam(ctx, ram, ch.Sadr, ch.Madr, qwc);
            // The scratchpad address wraps inside 16 KiB; for example, SADR 0x3FF0 with QWC 2
            // becomes 0x0010.
            ch.Sadr = (ch.Sadr + qwc * 16u) & 0x3FF0u;
            ch.Madr += qwc * 16u;
            ch.Qwc = 0;
            TotalQuadwordsTransferred += qwc;
            return;
        }

        if (ch.ChannelId == DmaChannelId.ToSpr)
        {
            TransferMainRamToScratchpad(ctx, ram, ch.Madr, ch.Sadr, qwc);
            ch.Madr += qwc * 16u;
            ch.Sadr = (ch.Sadr + qwc * 16u) & 0x3FF0u;
            ch.Qwc = 0;
            TotalQuadwordsTransferred += qwc;
            return;
        }

        // With CHCR bit 0 clear and a read handler installed, VIF1 runs in the other direction:
        // the handler fills RAM at MADR.
        if (ch.ChannelId == DmaChannelId.Vif1 && (ch.Chcr & 1u) == 0 && OnVif1ReadData != null)
        {
            uint bytes = qwc * 16u;
            uint physMadr = ch.Madr & CpuContext.RamMask;
            // A range running past the end of RAM skips the handler, yet MADR, QWC and the counter
            // still advance as if it had run.
            if (physMadr + bytes <= CpuContext.RamSize)
            {
                OnVif1ReadData(new Span<byte>((byte*)((nint)ram + physMadr), (int)bytes));
                Console.WriteLine($"[DMA VIF1 READ] MADR=0x{ch.Madr:X8} QWC={qwc} bytes={bytes}");
            }
            ch.Madr += bytes;
            ch.Qwc = 0;
            TotalQuadwordsTransferred += qwc;
            return;
        }

        // Every other channel dispatches QWC quadwords from MADR; MADR ends just past the block
        // and the counter is updated inside the helper.
        ch.Madr = TransferBlockToPeripheral(ctx, ram, ch.ChannelId, ch.Madr, qwc);
        ch.Qwc = 0;
    }

    private unsafe void ExecuteInterleaveTransfer(CpuContext* ctx, byte* ram, DmaChannelRegisters ch)
    {
        uint qwc = ch.Qwc & 0xFFFFu;
        if (qwc == 0) return;

        // SQWC holds the skip count in its low byte and the transfer count in bits 16-23. A
        // transfer count of 0 means the whole QWC goes as one block.
        uint skipCount = Sqwc & 0xFFu;
        uint transferCount = (Sqwc >> 16) & 0xFFu;
        if (transferCount == 0) transferCount = qwc;

        uint remaining = qwc;
        uint curMadr = ch.Madr;
        uint curSadr = ch.Sadr;

        // Example: QWC 5, transfer 2, skip 1, MADR 0x1000 gives blocks of 2, 2 and 1 quadwords.
        // MADR ends at 0x1080, because the skip is also added after the last block.
        while (remaining > 0)
        {
            uint block = Math.Min(remaining, transferCount);
            if (ch.ChannelId == DmaChannelId.FromSpr)
            {
                TransferScratchpadToMainRam(ctx, ram, curSadr, curMadr, block);
                curSadr = (curSadr + block * 16u) & 0x3FF0u;
                curMadr += (block + skipCount) * 16u;
                TotalQuadwordsTransferred += block;
            }
            else if (ch.ChannelId == DmaChannelId.ToSpr)
            {
                TransferMainRamToScratchpad(ctx, ram, curMadr, curSadr, block);
                curMadr += (block + skipCount) * 16u;
                curSadr = (curSadr + block * 16u) & 0x3FF0u;
                TotalQuadwordsTransferred += block;
            }
            else
            {
                curMadr = TransferBlockToPeripheral(ctx, ram, ch.ChannelId, curMadr, block);
                curMadr += skipCount * 16u;
            }
            remaining -= block;
        }

        ch.Madr = curMadr;
        ch.Sadr = curSadr;
        ch.Qwc = 0;
    }

    /// <summary>
    /// The walk reads a 16-byte tag at TADR, optionally forwards it to VIF, moves the tag's
    /// payload, then picks the next TADR from the tag ID. CALL and RET use the two-entry ASR0/ASR1
    /// stack, whose depth lives in CHCR bits 4-5. The walk stops on END, REFE, RET with an empty
    /// stack, an IRQ tag when TIE is set, or after 65536 tags.
    /// </summary>
    private unsafe void ExecuteChainTransfer(CpuContext* ctx, byte* ram, DmaChannelRegisters ch)
    {
        bool useTte = (ch.Chcr & 0x40u) != 0;
        bool useTie = (ch.Chcr & 0x80u) != 0;
        int asrPointer = (int)(ch.Chcr >>> 4) & 3;

        int iterations = 0;
        bool endFlag = false;

        // Quadwords left in QWC from an earlier run are sent from MADR before the first tag is
        // read.
        if ((ch.Qwc & 0xFFFFu) > 0)
        {
            ch.Madr = TransferPayloadForChannel(ctx, ram, ch, ch.Madr, ch.Qwc & 0xFFFFu);
            ch.Qwc = 0;
        }

        while (!endFlag && iterations++ < 65536)
        {
            ReadOnlySpan<byte> tagSpan = GetDmaPointerSpan(ctx, ram, ch.Tadr, QuadwordBytes);
            // Only the first 8 bytes are decoded: QWC in bits 0-15, ID in bits 28-30, IRQ in bit
            // 31 and address in bits 32-63.
            ulong tagBits = BinaryPrimitives.ReadUInt64LittleEndian(tagSpan[..8]);

            uint qwcTag = (uint)(tagBits & 0xFFFF);
            var tagId = (DmaSourceTagId)((tagBits >> 28) & 0x07);
            bool irqBit = ((tagBits >> 31) & 1) != 0;
            uint addrTag = (uint)((tagBits >> 32) & 0xFFFFFFFF);

            // Bits 16-31 of the tag are copied into CHCR's upper half; the lower half, which holds
            // the mode, start and ASR bits, is kept.
            ch.Chcr = (ch.Chcr & 0xFFFF) | (uint)(tagBits & 0xFFFF0000);

            // These IDs carry their payload right after the tag; REF-style tags point at it
            // through the address field instead.
            bool isImmediateQwPayload = tagId is DmaSourceTagId.Cnt or DmaSourceTagId.Next or DmaSourceTagId.Call or DmaSourceTagId.Ret or DmaSourceTagId.End;
            
            bool packetDispatched = false;
            // With TTE on a VIF channel, the tag's upper 8 bytes are sent first. When the payload
            // follows inline and is fully readable, tag and payload go out as one span and the
            // switch below skips a second send.
            if (useTte)
            {
                if (ch.ChannelId == DmaChannelId.Vif0 || ch.ChannelId == DmaChannelId.Vif1)
                {
                    if (isImmediateQwPayload && qwcTag > 0)
                    {
                        int payloadBytes = checked((int)(qwcTag * 16u));
                        ReadOnlySpan<byte> packetSpan = GetDmaPointerSpan(ctx, ram, ch.Tadr, QuadwordBytes + payloadBytes);
                        // A shorter span means the packet runs past the end of memory; then only
                        // the tag's upper half is sent, and the payload goes separately below.
                        if (packetSpan.Length == QuadwordBytes + payloadBytes)
                        {
                            uint vifMadr = ch.Tadr + 16u;
                            RuntimeDispatcher.CurrentDmaPc = ctx != null ? ctx->PC : 0u;
                            RuntimeDispatcher.CurrentDmaRa = ctx != null ? ctx->GetU32(31) : 0u;
                            RuntimeDispatcher.CurrentDmaAddr = vifMadr;
                            DispatchToPeripheral(ch.ChannelId, packetSpan.Slice(8));
                            TotalQuadwordsTransferred += qwcTag;
                            ch.Madr = vifMadr + (uint)payloadBytes;
                            packetDispatched = true;
                        }
                        else
                        {
                            DispatchToPeripheral(ch.ChannelId, tagSpan.Slice(8, 8));
                        }
                    }
                    else
                    {
                        DispatchToPeripheral(ch.ChannelId, tagSpan.Slice(8, 8));
                    }
                }
            }

            switch (tagId)
            {
                // REFE sends from the tag's address, then ends the chain; TADR has already moved
                // past the tag.
                case DmaSourceTagId.Refe:
                    ch.Madr = addrTag;
                    ch.Tadr += 16u;
                    if (qwcTag > 0)
                    {
                        ch.Madr = TransferPayloadForChannel(ctx, ram, ch, ch.Madr, qwcTag);
                    }
                    endFlag = true;
                    break;

                case DmaSourceTagId.Cnt:
                    if (!packetDispatched)
                    {
                        ch.Madr = ch.Tadr + 16u;
                        if (qwcTag > 0) ch.Madr = TransferPayloadForChannel(ctx, ram, ch, ch.Madr, qwcTag);
                    }
                    // CNT continues with the quadword right after the payload, so the next tag
                    // sits directly behind this data.
                    ch.Tadr = ch.Madr;
                    break;

                case DmaSourceTagId.Next:
                    if (!packetDispatched)
                    {
                        ch.Madr = ch.Tadr + 16u;
                        if (qwcTag > 0) ch.Madr = TransferPayloadForChannel(ctx, ram, ch, ch.Madr, qwcTag);
                    }
                    ch.Tadr = addrTag;
                    break;

                case DmaSourceTagId.Ref:
                case DmaSourceTagId.Refs:
                    ch.Madr = addrTag;
                    ch.Tadr += 16u;
                    if (qwcTag > 0)
                    {
                        ch.Madr = TransferPayloadForChannel(ctx, ram, ch, ch.Madr, qwcTag);
                    }
                    break;

                case DmaSourceTagId.Call:
                    if (!packetDispatched)
                    {
                        ch.Madr = ch.Tadr + 16u;
                        if (qwcTag > 0) ch.Madr = TransferPayloadForChannel(ctx, ram, ch, ch.Madr, qwcTag);
                    }
                    // The return address is the quadword after the payload. When both ASR slots
                    // are in use, nothing is saved but the jump to the tag address still happens.
                    uint nextRetAddr = ch.Madr;
                    if (asrPointer == 0)
                    {
                        ch.Asr0 = nextRetAddr;
                        asrPointer = 1;
                    }
                    else if (asrPointer == 1)
                    {
                        ch.Asr1 = nextRetAddr;
                        asrPointer = 2;
                    }
                    ch.Tadr = addrTag;
                    break;

                case DmaSourceTagId.Ret:
                    if (!packetDispatched)
                    {
                        ch.Madr = ch.Tadr + 16u;
                        if (qwcTag > 0) ch.Madr = TransferPayloadForChannel(ctx, ram, ch, ch.Madr, qwcTag);
                    }
                    // Pops the most recent ASR entry. With an empty stack the chain ends and TADR
                    // points just past the payload.
                    if (asrPointer == 2)
                    {
                        ch.Tadr = ch.Asr1;
                        asrPointer = 1;
                    }
                    else if (asrPointer == 1)
                    {
                        ch.Tadr = ch.Asr0;
                        asrPointer = 0;
                    }
                    else
                    {
                        ch.Tadr = ch.Madr;
                        endFlag = true;
                    }
                    break;

                case DmaSourceTagId.End:
                    if (!packetDispatched)
                    {
                        ch.Madr = ch.Tadr + 16u;
                        if (qwcTag > 0) ch.Madr = TransferPayloadForChannel(ctx, ram, ch, ch.Madr, qwcTag);
                    }
                    ch.Tadr = ch.Madr;
                    endFlag = true;
                    break;
            }

            ch.Qwc = 0;

            if (useTie && irqBit)
            {
                endFlag = true;
            }
        }

        // The updated stack depth is written back into CHCR bits 4-5, so a later chain start
        // resumes with the same ASR state.
        ch.Chcr = (ch.Chcr & ~0x30u) | (uint)((asrPointer & 3) << 4);
    }

    /// <summary>
    /// Returns the main-RAM address just past the moved quadwords. For scratchpad channels it also
    /// advances SADR here, since the caller only stores MADR.
    /// </summary>
    private unsafe uint TransferPayloadForChannel(CpuContext* ctx, byte* ram, DmaChannelRegisters ch, uint addr, uint qwc)
    {
        if (ch.ChannelId == DmaChannelId.FromSpr)
        {
            TransferScratchpadToMainRam(ctx, ram, ch.Sadr, addr, qwc);
            ch.Sadr = (ch.Sadr + qwc * 16u) & 0x3FF0u;
            TotalQuadwordsTransferred += qwc;
            return addr + qwc * 16u;
        }
        if (ch.ChannelId == DmaChannelId.ToSpr)
        {
            TransferMainRamToScratchpad(ctx, ram, addr, ch.Sadr, qwc);
            ch.Sadr = (ch.Sadr + qwc * 16u) & 0x3FF0u;
            TotalQuadwordsTransferred += qwc;
            return addr + qwc * 16u;
        }

        return TransferBlockToPeripheral(ctx, ram, ch.ChannelId, addr, qwc);
    }

    /// <summary>
    /// Records the CPU's PC, register 31 and the source address on RuntimeDispatcher before
    /// dispatching, so peripheral handlers can read where the data came from. The span may be
    /// shorter than requested near the end of memory, while the counter and returned address still
    /// assume the full QWC.
    /// </summary>
    private unsafe uint TransferBlockToPeripheral(CpuContext* ctx, byte* ram, DmaChannelId channelId, uint startAddr, uint qwc)
    {
        RuntimeDispatcher.CurrentDmaPc = ctx != null ? ctx->PC : 0u;
        RuntimeDispatcher.CurrentDmaRa = ctx != null ? ctx->GetU32(31) : 0u;
        RuntimeDispatcher.CurrentDmaAddr = startAddr;
        int byteCount = checked((int)(qwc * 16u));
        ReadOnlySpan<byte> span = GetDmaPointerSpan(ctx, ram, startAddr, byteCount);
        DispatchToPeripheral(channelId, span);
        TotalQuadwordsTransferred += qwc;
        return startAddr + (uint)byteCount;
    }

    public void DispatchToPeripheral(DmaChannelId channelId, ReadOnlySpan<byte> data)
    {
        // An empty span is neither captured nor forwarded.
        if (data.IsEmpty) return;
        // The size limit is checked only before adding, so one large packet can take the capture
        // past 1 MiB.
        if (CaptureDebugPackets && _lastTransferredPacket.Count < (1 << 20))
        {
            foreach (byte b in data) _lastTransferredPacket.Add(b);
        }

        switch (channelId)
        {
            case DmaChannelId.Vif0: OnVif0Data?.Invoke(data); break;
            case DmaChannelId.Vif1: OnVif1Data?.Invoke(data); break;
            case DmaChannelId.Gif: OnGifData?.Invoke(data); break;
            case DmaChannelId.Sif1: OnSif1Data?.Invoke(data); break;
        }
    }

    private static unsafe void TransferScratchpadToMainRam(CpuContext* ctx, byte* ram, uint sadr, uint madr, uint qwc)
    {
        // Without a context or scratchpad nothing is copied. The copy stops at the end of the
        // scratchpad or RAM instead of wrapping, so for example SADR 0x3FF0 with QWC 4 copies only
        // 16 bytes.
        if (ctx == null || ctx->Scratchpad == null) return;
        int count = checked((int)(qwc * 16u));
        uint s = sadr & 0x3FF0u;
        uint m = madr & CpuContext.RamMask;
        
        int count1 = (int)Math.Min(count, Math.Min(16 * 1024u - s, 32 * 1024 * 1024u - m));
        if (count1 > 0)
        {
            new ReadOnlySpan<byte>(ctx->Scratchpad + s, count1).CopyTo(new Span<byte>(ram + m, count1));
        }
    }

    private static unsafe void TransferMainRamToScratchpad(CpuContext* ctx, byte* ram, uint madr, uint sadr, uint qwc)
    {
        if (ctx == null || ctx->Scratchpad == null) return;
        int count = checked((int)(qwc * 16u));
        uint m = madr & CpuContext.RamMask;
        uint s = sadr & 0x3FF0u;
        
        int count1 = (int)Math.Min(count, Math.Min(32 * 1024 * 1024u - m, 16 * 1024u - s));
        if (count1 > 0)
        {
            new ReadOnlySpan<byte>(ram + m, count1).CopyTo(new Span<byte>(ctx->Scratchpad + s, count1));
        }
    }

    /// <summary>
    /// Addresses with bits 28-30 all set, or from 0x80000000 up to 0x80003FFF, resolve to the
    /// scratchpad when one exists. All others map into RAM through RamMask. The returned length is
    /// clipped to the end of the chosen memory: for example, 0x70003FF0 with 32 bytes yields 16
    /// bytes.
    /// </summary>
    public static unsafe ReadOnlySpan<byte> GetDmaPointerSpan(CpuContext* ctx, byte* ram, uint dmacAddr, int byteCount)
    {
        if ((dmacAddr & 0x70000000) == 0x70000000 || ((dmacAddr >= 0x80000000 && dmacAddr < 0x80004000)))
        {
            if (ctx != null && ctx->Scratchpad != null)
            {
                // Masking to 0x3FF0 drops the low four bits, so scratchpad spans always start on a
                // quadword boundary.
                uint sOffset = dmacAddr & 0x3FF0u;
                int count1 = Math.Min(byteCount, 16 * 1024 - (int)sOffset);
                return new ReadOnlySpan<byte>(ctx->Scratchpad + sOffset, Math.Max(0, count1));
            }
        }

        uint physOffset = dmacAddr & CpuContext.RamMask;
        int size1 = Math.Min(byteCount, 32 * 1024 * 1024 - (int)physOffset);
        return new ReadOnlySpan<byte>(ram + physOffset, Math.Max(0, size1));
    }
}
