using System.Buffers.Binary;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.GsRenderer.Vif;

/// <summary>
/// VIF unit emulator: maintains VIF state, unpacks packed vertex data, and holds VU1 data memory.
/// </summary>
public sealed partial class VifUnit
{
    /// <summary>True for VIF1, false for VIF0.</summary>
    public bool IsVif1 { get; }

    /// <summary>
    /// VU1 (or VU0 for VIF0) instruction memory, written by mpg uploads.
    /// Size: 16 KB for VIF1/VU1, 4 KB for VIF0/VU0.
    /// </summary>
    public byte[] MicroMem { get; }

    /// <summary>
    /// VIF-owned VU memory (data memory). VIF writes unpacked data here.
    /// Size: 16 KB for VIF1/VU1, 4 KB for VIF0/VU0.
    /// </summary>
    public byte[] DataMem { get; }

    /// <summary>Computed MicroMemMask (set once at construction: MicroMem.Length - 1).</summary>
    public int MicroMemMask { get; }

    /// <summary>Computed DataMemMask (set once at construction based on VIF target type).</summary>
    public int DataMemMask { get; }

    /// <summary>Computed DataMemQwordMask (DataMemMask &gt;&gt; 4 — quadword index mask).</summary>
    public int DataMemQwordMask { get; }

    /// <summary>
    /// VIF STAT register (32-bit).
    /// </summary>
    public uint Stat { get; set; }

    /// <summary>
    /// VIF FBRST register (32-bit).
    /// </summary>
    public uint Fbrst { get; set; }

    /// <summary>
    /// VIF ERR register (32-bit).
    /// </summary>
    public uint Err { get; set; }

    /// <summary>
    /// VIF MARK register.
    /// </summary>
    public uint Mark { get; set; }

    /// <summary>
    /// VIF CYCLE register
    /// (WL in upper 8 bits, CL in lower 8).
    /// </summary>
    public uint Cycle { get; set; } = 0x0101;

    /// <summary>
    /// VIF MODE register (0: None, 1: Offset, 2: Difference).
    /// </summary>
    public uint Mode { get; set; }

    /// <summary>
    /// VIF NUM register tracks packet lengths.
    /// </summary>
    public byte Num { get; set; }

    /// <summary>
    /// VIF MASK register 32-bit write mask.
    /// </summary>
    public uint Mask { get; set; }

    /// <summary>
    /// VIF CODE register.
    /// </summary>
    public uint Code { get; set; }

    /// <summary>
    /// ITOPS register.
    /// </summary>
    public ushort Itops { get; set; }

    /// <summary>
    /// BASE register.
    /// </summary>
    public ushort Base { get; set; }

    /// <summary>
    /// OFST register.
    /// </summary>
    public ushort Ofst { get; set; }

    /// <summary>
    /// TOPS register.
    /// </summary>
    public ushort Tops { get; set; }

    /// <summary>
    /// ITOP register.
    /// </summary>
    public ushort Itop { get; set; }

    /// <summary>
    /// TOP register.
    /// </summary>
    public ushort Top { get; set; }

    /// <summary>
    /// Double buffer flag.
    /// </summary>
    public bool Dbf { get; set; }

    /// <summary>
    /// PATH3 masked status.
    /// </summary>
    public bool Path3Masked { get; set; }

    /// <summary>
    /// ROW registers (4x32-bit).
    /// </summary>
    public readonly uint[] Row = new uint[4];

    /// <summary>
    /// COL registers (4x32-bit).
    /// </summary>
    public readonly uint[] Col = new uint[4];

    /// <summary>
    /// Callback for VU Microprogram execution (triggered by MSCAL/MSCALF/MSCNT).
    /// Parameters: (startAddress, isContinue).
    /// </summary>
    public Action<ushort, bool>? OnMicroProgramCall { get; set; }

    /// <summary>
    /// Callback invoked when the VIF receives direct GIF data (DIRECT/DIRECTHL commands for VIF1).
    /// Parameter: the command payload bytes.
    /// </summary>
    public Action<ReadOnlySpan<byte>>? OnDirectGifData { get; set; }

    /// <summary>
    /// Callback invoked when a flush is requested (VIF FLUSHE/FLUSH/FLUSHA).
    /// </summary>
    public Action? OnFlush { get; set; }

    /// <summary>Callback invoked when VU microprogram memory is written (mpg).</summary>
    public Action? OnMicroMemoryModified { get; set; }
    /// <summary>
    /// Parameters are the start byte offset in MicroMem and the byte count. Because mpg writes wrap
    /// to offset 0, start plus count can run past the end of MicroMem.
    /// </summary>
    public Action<int, int>? OnMicroMemoryRangeModified { get; set; }

    /// <summary>Staged data buffer for command reassembly across pipe writes.</summary>
    private byte[] _staging = new byte[4096];
    /// <summary>
    /// Number of bytes held in _staging from a command that did not fit in earlier ProcessData
    /// calls. The held bytes always start with that command's word, and 0 means nothing is pending.
    /// </summary>
    private int _stagingLen;

    /// <summary>Total VIF command words processed.</summary>
    public long TotalCommandsProcessed { get; private set; }

    /// <summary>Total unpack quadwords written to DataMem.</summary>
    public long TotalUnpackQuadwordsWritten { get; private set; }

    /// <summary>Total microprogram bytes uploaded via mpg.</summary>
    public long TotalMpgBytesUploaded { get; private set; }

    // ---- Performance-tuning metrics ----

    /// <summary>
    /// When false, per-call Stopwatch timestamps are skipped and
    /// TotalProcessingTicks / TotalUnpackTicks / TotalMicroCallbackTicks / TotalDirectGifTicks
    /// stay at zero. All counters remain valid.
    /// </summary>
    public bool TimingEnabled { get; set; } = true;

    /// <summary>Total ticks spent in ProcessData (pipe write handler).</summary>
    public long TotalProcessingTicks { get; set; }

    /// <summary>Total number of ProcessData calls.</summary>
    public long TotalTransfers { get; set; }

    /// <summary>Total raw DMA bytes received via pipe writes.</summary>
    public long TotalBytesReceived { get; private set; }

    /// <summary>Unpack commands that took the fast path.</summary>
    public long TotalUnpackFastCalls { get; private set; }

    /// <summary>Unpack commands that took the slow path.</summary>
    public long TotalUnpackSlowCalls { get; private set; }

    /// <summary>Staged commands whose payload was complete in the next data buffer.</summary>
    public long TotalStagedFastCalls { get; private set; }

    /// <summary>Staged commands that were assembled in the staging buffer.</summary>
    public long TotalStagedSlowCalls { get; private set; }

    /// <summary>Total payload bytes copied into the staging buffer.</summary>
    public long TotalStagedBytesCopied { get; private set; }

    /// <summary>32-bit words skipped because the command byte is unrecognized.</summary>
    public long TotalUnknownCmdWords { get; private set; }

    /// <summary>Number of mpg commands executed.</summary>
    public long TotalMpgCalls { get; private set; }

    /// <summary>Number of mpg commands that actually changed MicroMem.</summary>
    public long TotalMpgMemoryChanges { get; private set; }

    /// <summary>Total ticks inside UNPACK processing.</summary>
    public long TotalUnpackTicks { get; private set; }

    /// <summary>Total ticks inside OnMicroProgramCall.</summary>
    public long TotalMicroCallbackTicks { get; private set; }

    /// <summary>Total ticks inside OnDirectGifData.</summary>
    public long TotalDirectGifTicks { get; private set; }

    /// <summary>Creates a VIF unit, optionally over existing micro and data memory.</summary>
    public VifUnit(bool isVif1, byte[]? microMem = null, byte[]? dataMem = null)
    {
        // The sizes must stay powers of two, because every index into these memories is wrapped
        // with a size-minus-one mask.
        IsVif1 = isVif1;
        var microSize = isVif1 ? 16384 : 4096;
        var dataSize = isVif1 ? 16384 : 4096;
        MicroMem = microMem ?? new byte[microSize];
        DataMem = dataMem ?? new byte[dataSize];
        MicroMemMask = microSize - 1;
        // The masks come from the fixed sizes, not from the supplied arrays, so a supplied array
        // needs at least this many bytes. For VIF1, DataMemMask is 0x3FFF and DataMemQwordMask is
        // 1023.
        DataMemMask = dataSize - 1;
        DataMemQwordMask = (dataSize >> 4) - 1;
    }

    /// <summary>
    /// Computes CL (local cycle length) from the Cycle register lower 8 bits.
    /// </summary>
    public byte Cl => (byte)(Cycle & 0xFF);

    /// <summary>
    /// Computes WL (write length) from the Cycle register upper 8 bits.
    /// </summary>
    public byte Wl => (byte)((Cycle >> 8) & 0xFF);

    /// <summary>
    /// Reset VIF registers.
    /// </summary>
    public void Reset()
    {
        Stat = 0;
        Fbrst = 0;
        Err = 0;
        Mark = 0;
        // 0x0101 gives CL = 1 and WL = 1, the same as the property initializer.
        Cycle = 0x0101;
        Mode = 0;
        Num = 0;
        Mask = 0;
        Code = 0;
        Itops = 0;
        Base = 0;
        Ofst = 0;
        Tops = 0;
        Itop = 0;
        Top = 0;
        Dbf = false;
        Path3Masked = false;
        Array.Clear(Row);
        Array.Clear(Col);
        // A half-received command is dropped, so the next ProcessData call is parsed from a
        // command word.
        _stagingLen = 0;
    }

    /// <summary>Grow staging capacity, at least doubling it.</summary>
    private void EnsureStagingCapacity(int needed)
    {
        // Doubling keeps repeated small appends from reallocating on every call.
        if (needed > _staging.Length)
            Array.Resize(ref _staging, Math.Max(_staging.Length * 2, needed));
    }

    // ------------------------------------------------------------------
    // Data Processing / Parsing
    // ------------------------------------------------------------------

    /// <summary>
    /// Process a block of VIF command data from a DMA chain.
    /// </summary>
    public void ProcessData(ReadOnlySpan<byte> data)
    {
        // Empty input returns before the transfer counter, so TotalTransfers counts only non-empty
        // calls.
        if (data.IsEmpty) return;
        TotalBytesReceived += data.Length;
        // A t0 of 0 marks timing as off for the finally block.
        var t0 = TimingEnabled ? Stopwatch.GetTimestamp() : 0;
        try
        {
            var offset = 0;
            if (_stagingLen > 0)
            {
                // False means every remaining byte went into staging and the command is still
                // incomplete. The finally block still counts the transfer.
                if (!ProcessStagedPrefix(data, ref offset))
                    return;
            }

            if (offset < data.Length)
            {
                var tail = data.Slice(offset);
                var pos = 0;
                // Only whole 32-bit words are parsed here. Any 1 to 3 trailing bytes end up in
                // staging.
                var tbyte = tail.Length & ~3;
                while (pos + 4 <= tbyte)
                {
                    var word = BinaryPrimitives.ReadUInt32LittleEndian(tail.Slice(pos, 4));
                    // Bit 31 is dropped, so it never changes the opcode.
                    var cmd = (byte)((word >> 24) & 0x7F);
                    var num = (byte)((word >> 16) & 0xFF);
                    var imm = (ushort)(word & 0xFFFF);
                    var required = GetRequiredPayloadBytes(cmd, num, imm);
                    // Unknown words are skipped one at a time, and parsing resyncs on the next
                    // word.
                    if (required < 0)
                    {
                        TotalUnknownCmdWords++;
                        pos += 4;
                        continue;
                    }

                    // An incomplete command stops parsing. Its word and partial payload are staged
                    // from pos onward.
                    if (pos + 4 + required > tbyte)
                        break;

                    // Code and Num are set before execution, so callbacks see the current command.
                    Code = word;
                    Num = num;
                    TotalCommandsProcessed++;
                    ReadOnlySpan<byte> command = tail.Slice(pos + 4, required);
                    ExecuteCommand(cmd, num, imm, command);
                    pos += 4 + required;
                }

                // Staging is empty at this point (either nothing was staged or the prefix
                // finished), so the leftover is written from offset 0.
                if (pos < tail.Length)
                {
                    ReadOnlySpan<byte> leftover = tail.Slice(pos);
                    EnsureStagingCapacity(leftover.Length);
                    leftover.CopyTo(_staging.AsSpan(0, leftover.Length));
                    _stagingLen = leftover.Length;
                    TotalStagedBytesCopied += leftover.Length;
                }
            }
        }
        finally
        {
            if (t0 != 0)
                TotalProcessingTicks += Stopwatch.GetTimestamp() - t0;
            TotalTransfers++;
        }
    }

    /// <summary>
    /// Resume staged command payload collection across chunk boundaries.
    /// </summary>
    private bool ProcessStagedPrefix(ReadOnlySpan<byte> data, ref int dataOffset)
    {
        // Each pass either completes one staged command, drops one unknown word, or runs out of
        // data and returns false. True leaves dataOffset on the next unparsed byte.
        while (_stagingLen > 0)
        {
            // The payload length cannot be known until all 4 bytes of the word are present.
            if (_stagingLen < 4)
            {
                // Need a complete command word.
                var need = 4 - _stagingLen;
                var available = data.Length - dataOffset;
                if (available < need)
                {
                    if (available > 0)
                    {
                        EnsureStagingCapacity(_stagingLen + available);
                        data.Slice(dataOffset, available).CopyTo(_staging.AsSpan(_stagingLen));
                        _stagingLen += available;
                        TotalStagedBytesCopied += available;
                        dataOffset += available;
                    }
                    return false;
                }

                EnsureStagingCapacity(4);
                data.Slice(dataOffset, need).CopyTo(_staging.AsSpan(_stagingLen));
                TotalStagedBytesCopied += need;
                _stagingLen = 4;
                dataOffset += need;
            }

            var word = BinaryPrimitives.ReadUInt32LittleEndian(_staging.AsSpan(0, 4));
            var cmd = (byte)((word >> 24) & 0x7F);
            var num = (byte)((word >> 16) & 0xFF);
            var imm = (ushort)(word & 0xFFFF);
            var required = GetRequiredPayloadBytes(cmd, num, imm);
            // Shifting the rest down keeps the invariant that staging begins with a command word.
            if (required < 0)
            {
                TotalUnknownCmdWords++;
                _stagingLen -= 4;
                if (_stagingLen > 0)
                    Buffer.BlockCopy(_staging, 4, _staging, 0, _stagingLen);
                continue;
            }

            // Fast path: payload already complete in the current data buffer — execute in place.
            if (_stagingLen == 4 && data.Length - dataOffset >= required)
            {
                TotalStagedFastCalls++;
                Code = word;
                Num = num;
                TotalCommandsProcessed++;
                ReadOnlySpan<byte> command = data.Slice(dataOffset, required);
                ExecuteCommand(cmd, num, imm, command);
                dataOffset += required;
                _stagingLen = 0;
                return true;
            }

            // total includes the 4-byte word, so toCopy is just the part of the payload still
            // missing from staging.
            var total = 4 + required;
            var toCopy = total - _stagingLen;
            var remaining = data.Length - dataOffset;
            if (remaining < toCopy)
            {
                if (remaining > 0)
                {
                    EnsureStagingCapacity(_stagingLen + remaining);
                    data.Slice(dataOffset, remaining).CopyTo(_staging.AsSpan(_stagingLen));
                    _stagingLen += remaining;
                    TotalStagedBytesCopied += remaining;
                    dataOffset += remaining;
                }
                return false;
            }

            if (toCopy > 0)
            {
                EnsureStagingCapacity(total);
                data.Slice(dataOffset, toCopy).CopyTo(_staging.AsSpan(_stagingLen));
                TotalStagedBytesCopied += toCopy;
                dataOffset += toCopy;
            }

            TotalStagedSlowCalls++;
            Code = word;
            Num = num;
            TotalCommandsProcessed++;
            // The payload here points into _staging. _stagingLen is cleared only after execution,
            // so these bytes stay untouched while the command runs.
            ReadOnlySpan<byte> payload = _staging.AsSpan(4, required);
            ExecuteCommand(cmd, num, imm, payload);
            _stagingLen = 0;
            return true;
        }
        return true;
    }

    /// <summary>
    /// Payload length in bytes (excluding the 32-bit command word), or -1 for unknown opcodes.
    /// </summary>
    private int GetRequiredPayloadBytes(byte cmd, byte num, ushort imm)
    {
        // Opcodes 0x60 through 0x7F are unpacks. Their length depends on num, the vector format
        // and the current CL/WL, so an earlier STCYCLE in the same stream already affects this
        // size.
        if ((cmd & 0x60) == 0x60)
        {
            // A num of 0 means 256 vectors.
            int dstVectors = num == 0 ? 256 : num;
            int srcVectors = ComputeUnpackSourceVectorCount(dstVectors);
            int vn = (cmd >> 2) & 3;
            int vl = cmd & 3;
            // V4-5 packs a whole vector into 16 bits. Otherwise the size is components times
            // component width; for example V3_8 is 3 * 8 = 24 bits.
            int bits = vn == 3 && vl == 3 ? 16 : (vn + 1) * (32 >> vl);
            int bytes = (srcVectors * bits + 7) >> 3;
            // The size is rounded up to whole words. For example, 5 V3_8 vectors are 120 bits,
            // which is 15 bytes, padded to 16.
            return (bytes + 3) & ~3;
        }

        // Register and flush commands carry no payload. 0x20 carries one word and 0x30/0x31 carry
        // four words. mpg counts 8-byte units (num 0 means 256, so 2048 bytes), and 0x50/0x51
        // count 16-byte units (imm 0 means 65536, so 1 MiB). Anything else returns -1 and is
        // skipped as unknown.
        return cmd switch
        {
            0x00 or 0x01 or 0x02 or 0x03 or 0x04 or 0x05 or 0x06 or 0x07 => 0,
            0x10 or 0x11 or 0x13 or 0x14 or 0x15 or 0x17 => 0,
            0x20 => 4,
            0x30 => 16,
            0x31 => 16,
            0x4A => (num == 0 ? 256 : num) * 8,
            0x50 or 0x51 => (imm == 0 ? 65536 : imm) * 16,
            _ => -1
        };
    }

    private int ComputeUnpackSourceVectorCount(int dstVectors)
    {
        // A CL or WL of 0 is treated as 1, which avoids division by zero below.
        var cl = Math.Max(1, (int)Cl);
        var wl = Math.Max(1, (int)Wl);
        // When CL >= WL, every written vector reads one source vector.
        if (cl >= wl)
            return dstVectors;

        // When WL > CL, only the first CL vectors of each WL block read source data. For example,
        // CL=2, WL=4 and 10 vectors give 2*2 + min(2,2) = 6 source vectors.
        var filledBlocks = dstVectors / wl;
        var tail = dstVectors % wl;
        return filledBlocks * cl + Math.Min(tail, cl);
    }

    /// <summary>
    /// Executes a single command: updates register state, unpacks data, uploads microcode
    /// and invokes the callbacks.
    /// </summary>
    private void ExecuteCommand(byte cmd, byte num, ushort imm, ReadOnlySpan<byte> payload)
    {
        if ((cmd & 0x60) == 0x60)
        {
            ExecuteUnpack(cmd, num, imm, payload);
            return;
        }

        switch (cmd)
        {
            case 0x00: return; // NOP
            case 0x01: Cycle = imm; return; // STCYCLE
            case 0x02: // OFFSET (VIF1 only)
                if (!IsVif1) return;
                // Register values are kept to 10 bits, the quadword range of VU1 data memory.
                Ofst = (ushort)(imm & 0x3FF);
                Dbf = false;
                // Bit 0x80 of Stat mirrors Dbf (see TriggerMicroProgram), so it is cleared
                // together with Dbf.
                Stat &= ~128u;
                // TOPS restarts at BASE because Dbf is now false.
                Tops = Base;
                break;
            case 0x03: // BASE (VIF1 only)
                if (!IsVif1) return;
                Base = (ushort)(imm & 0x3FF);
                break;
            case 0x04: // ITOP
                Itops = (ushort)(imm & 0x3FF);
                break;
            case 0x05: // MODE
                Mode = (uint)(imm & 0x03);
                break;
            case 0x06: // MASKPATH3 (VIF1 only)
                if (!IsVif1) return;
                Path3Masked = (imm & 0x8000) != 0;
                break;
            case 0x07: // MARK
                Mark = imm;
                Stat |= 64u; // VIF_STAT_MRK
                break;

            case 0x10: // FLUSHE
            case 0x11: // FLUSH
            case 0x13: // FLUSHA
            {
                var cb = OnFlush;
                if (cb is not null)
                    cb();
                break;
            }
            // Microprogram byte address is IMMEDIATE * 8
            case 0x14: // MSCALF
            case 0x15: // MSCAL
                // IMMEDIATE counts 8-byte units. The byte address is wrapped into MicroMem.
                TriggerMicroProgram((ushort)((imm * 8) & MicroMemMask), false);
                break;
            case 0x17: // MSCNT
                // The continue call passes address 0 with isContinue set.
                TriggerMicroProgram(0, true);
                break;

            case 0x20:
                Mask = BinaryPrimitives.ReadUInt32LittleEndian(payload[..4]);
                break;

            case 0x4A: // MPG (VU0/VU1)
            {
                TotalMpgCalls++;
                // The start is wrapped, and the loop below wraps the write to offset 0 at the end
                // of MicroMem. For example, imm 0x7FF on VU1 gives byte 16376, so a 16-byte
                // payload writes 8 bytes at the end and 8 bytes at 0.
                var dstStart = (imm * 8) & MicroMemMask;
                var left = payload.Length;
                var changed = false;
                var readOff = 0;
                var copyPos = dstStart;
                // Each pass copies up to the end of MicroMem. Later passes restart at 0.
                while (readOff < left)
                {
                    var chunkLength = Math.Min(left - readOff, MicroMem.Length - copyPos);
                    var srcChunk = payload.Slice(readOff, chunkLength);
                    var dstChunk = MicroMem.AsSpan(copyPos, chunkLength);
                    // Comparing before copying means re-uploading identical code fires no change
                    // callbacks.
                    if (!srcChunk.SequenceEqual(dstChunk))
                    {
                        srcChunk.CopyTo(dstChunk);
                        changed = true;
                    }
                    readOff += chunkLength;
                    copyPos = 0;
                }
                TotalMpgBytesUploaded += payload.Length;
                // The range callback gets the unwrapped start and full length, even when the write
                // wrapped.
                if (changed)
                {
                    TotalMpgMemoryChanges++;
                    OnMicroMemoryRangeModified?.Invoke(dstStart, payload.Length);
                    OnMicroMemoryModified?.Invoke();
                }
                break;
            }

            // DIRECT / DIRECTHL (VIF1 only)
            case 0x50:
            case 0x51:
                // On VIF0, or with no handler, the payload has already been consumed by the parser
                // and is dropped.
                if (IsVif1 && OnDirectGifData is not null)
                {
                    var t1 = TimingEnabled ? Stopwatch.GetTimestamp() : 0;
                    OnDirectGifData(payload);
                    if (t1 != 0)
                        TotalDirectGifTicks += Stopwatch.GetTimestamp() - t1;
                }
                break;

            case 0x30:
                for (var i = 0; i < 4; i++)
                    Row[i] = BinaryPrimitives.ReadUInt32LittleEndian(payload.Slice(i * 4, 4));
                break;

            case 0x31:
                for (var i = 0; i < 4; i++)
                    Col[i] = BinaryPrimitives.ReadUInt32LittleEndian(payload.Slice(i * 4, 4));
                break;
        }
    }

    /// <summary>
    /// Trigger VU1 Microprogram execution at the given transfer address.
    /// </summary>
    private void TriggerMicroProgram(ushort startByteAddr, bool isContinue)
    {
        // ITOP latches ITOPS when a microprogram starts.
        Itop = Itops;

        if (IsVif1)
        {
            // TOP takes the old TOPS before the buffer flips.
            Top = Tops;
            // Each start flips the double buffer, and Stat bit 0x80 follows Dbf.
            Dbf = !Dbf;
            if (Dbf)
            {
                Stat |= 0x80u;
            }
            else
            {
                Stat &= ~0x80u;
            }
            // TOPS alternates between BASE and BASE+OFST, wrapped to 10 bits. For example, Base
            // 0x100 and Ofst 0x80 give 0x180, then 0x100, and so on.
            Tops = (ushort)(Base + (Dbf ? Ofst : 0) & 0x3FF);
        }

        // The callback runs after the registers are updated, so it sees the new TOP and ITOP.
        var cb = OnMicroProgramCall;
        if (cb is not null)
        {
            var t1 = TimingEnabled ? Stopwatch.GetTimestamp() : 0;
            cb(startByteAddr, isContinue);
            if (t1 != 0)
                TotalMicroCallbackTicks += Stopwatch.GetTimestamp() - t1;
        }
    }

    /// <summary>
    /// UNPACK: IMM bits 0-9 give the destination quadword, bit 14 USN and bit 15 FLG, which adds
    /// TOPS on VIF1. Bit 4 of the command enables MASK. A payload holding every source vector
    /// goes through the vector unpacker; a short one is read vector by vector, missing data reading
    /// as 0.
    /// </summary>
    private void ExecuteUnpack(byte cmd, byte num, ushort imm, ReadOnlySpan<byte> payload)
    {
        var t0 = TimingEnabled ? Stopwatch.GetTimestamp() : 0;
        int vn = (cmd >> 2) & 3;
        int vl = cmd & 3;
        bool useMask = (cmd & 0x10) != 0;
        bool usn = (imm & 0x4000) != 0;
        int dstQwordAddr = imm & 0x3FF;
        if (IsVif1 && (imm & 0x8000) != 0)
            dstQwordAddr += Tops;
        dstQwordAddr &= DataMemQwordMask;
        int dstVectors = num == 0 ? 256 : num;
        int cl = Math.Max(1, (int)Cl);
        int wl = Math.Max(1, (int)Wl);
        // V4-5 bypasses the ROW modes, as in WriteUnpackedVectorToVuMem.
        uint effectiveMode = vn == 3 && vl == 3 ? 0u : Mode & 3;
        int bits = vn == 3 && vl == 3 ? 16 : (vn + 1) * (32 >> vl);
        int srcVectors = ComputeUnpackSourceVectorCount(dstVectors);

        if (payload.Length >= (srcVectors * bits + 7) >> 3 && (vl != 3 || vn == 3))
        {
            TotalUnpackFastCalls++;
            ExecuteUnpackFast(payload, dstQwordAddr, dstVectors, cl, wl, vn, vl, usn, useMask, effectiveMode);
        }
        else
        {
            TotalUnpackSlowCalls++;
            Span<uint> vec = stackalloc uint[4];
            int bitOffset = 0;
            int cycleStep = 0;
            int dst = dstQwordAddr;
            bool isFilling = cl >= wl;
            for (int i = 0; i < dstVectors; i++)
            {
                bool filling = isFilling || cycleStep < cl;
                vec.Clear();
                if (filling)
                    ReadSourceVector(payload, ref bitOffset, vn, vl, usn, vec);
                WriteUnpackedVectorToVuMem(dst, cycleStep, vec, vn, vl, useMask, !filling);
                dst = (dst + 1) & DataMemQwordMask;
                if (++cycleStep >= wl)
                {
                    if (isFilling)
                        dst = (dst + cl - wl) & DataMemQwordMask;
                    cycleStep = 0;
                }
            }
            TotalUnpackQuadwordsWritten += dstVectors;
        }

        if (t0 != 0)
            TotalUnpackTicks += Stopwatch.GetTimestamp() - t0;
    }

    /// <summary>Parses a vector from the payload and advances the bit offset accordingly.</summary>
    private static void ReadSourceVector(ReadOnlySpan<byte> payload, ref int bitOffset, int vn, int vl, bool usn, Span<uint> outVec)
    {
        int byteOffset = bitOffset >> 3;

        // Reads that would run past the payload end yield 0 instead of throwing.
        if (vn == 3 && vl == 3)
        {
            // RGBA 5-5-5 format
            ushort val = byteOffset + 2 <= payload.Length ? BinaryPrimitives.ReadUInt16LittleEndian(payload.Slice(byteOffset, 2)) : (ushort)0;
            // V4-5 places each 5-bit channel in the top of a byte, and the high bit becomes 0 or
            // 128. For example, 0x801F gives (248, 0, 0, 128).
            outVec[0] = (uint)((val & 0x1F) << 3);
            outVec[1] = (uint)(((val >> 5) & 0x1F) << 3);
            outVec[2] = (uint)(((val >> 10) & 0x1F) << 3);
            outVec[3] = (uint)((val & 0x8000) != 0 ? 128 : 0);
            bitOffset += 16;
            return;
        }

        int nLen = vn + 1;
        for (int c = 0; c < nLen; c++)
        {
            int byteIdx = bitOffset >> 3;
            uint val = 0;

            switch (vl)
            {
                case 0: // 32-bit
                    if (byteIdx + 4 <= payload.Length)
                        val = BinaryPrimitives.ReadUInt32LittleEndian(payload.Slice(byteIdx, 4));
                    bitOffset += 32;
                    break;

                case 1: // 16-bit
                    if (byteIdx + 2 <= payload.Length)
                    {
                        ushort shortVal = BinaryPrimitives.ReadUInt16LittleEndian(payload.Slice(byteIdx, 2));
                        val = usn ? shortVal : (uint)(short)shortVal;
                    }
                    bitOffset += 16;
                    break;

                case 2: // 8-bit
                    if (byteIdx < payload.Length)
                    {
                        byte byteVal = payload[byteIdx];
                        val = usn ? byteVal : (uint)(sbyte)byteVal;
                    }
                    bitOffset += 8;
                    break;
            }
            outVec[c] = val;
        }

        // One component is broadcast to all four lanes. Two components repeat as x, y, x, y. With
        // three components, element 3 keeps whatever the caller left there.
        if (vn == 0)
        {
            outVec[1] = outVec[0];
            outVec[2] = outVec[0];
            outVec[3] = outVec[0];
        }
        else if (vn == 1)
        {
            outVec[2] = outVec[0];
            outVec[3] = outVec[1];
        }
    }

    /// <summary>
    /// Writes a 128-bit unpacked vector into DataMem at the given destination address,
    /// applying the write mask, ROW/COL replacement and the MODE accumulation.
    /// </summary>
    private void WriteUnpackedVectorToVuMem(int dstQwordAddr, int cycleStep, ReadOnlySpan<uint> rawVec, int vn, int vl, bool useMask, bool isFillingCycle)
    {
        // The destination wraps inside DataMem.
        int vuByteOffset = (dstQwordAddr << 4) & DataMemMask;

        // Cycle steps past 3 reuse the mask row and COL entry for step 3.
        int clampedStep = Math.Min(cycleStep, 3);

        for (int c = 0; c < 4; c++)
        {
            uint maskVal = 0;

            if (useMask)
            {
                // MASK holds 2 bits per lane and 8 bits per cycle step. For example, step 1, lane
                // 2 uses bits 12-13.
                int maskGroupIdx = clampedStep * 4 + c;
                int maskBitShift = maskGroupIdx * 2;
                maskVal = (Mask >> maskBitShift) & 0x3;
            }
            else
            {
                // Without a mask, vectors that read no source are filled from ROW.
                if (isFillingCycle)
                    maskVal = 1;
            }

            uint writeVal;
            if (maskVal == 3)
            {
                // Write Protect, skip write
                continue;
            }
            else if (maskVal == 1)
            {
                // Row replacement
                writeVal = Row[c];
            }
            else if (maskVal == 2)
            {
                // Col replacement
                writeVal = Col[clampedStep];
            }
            else
            {
                uint val = rawVec[c];

                // VN=3, VL=3 bypasses Ofst and Diff accumulations
                if (vn == 3 && vl == 3)
                {
                    // Direct write
                }
                else
                {
                    // Mode 2 accumulates into ROW as it writes. Mode 3 writes the raw value and
                    // also stores it in ROW.
                    uint currentModeFlag = Mode & 0x3;
                    switch (currentModeFlag)
                    {
                        case 0:
                            // Direct write
                            break;
                        case 1:
                            // Ofst add
                            val += Row[c];
                            break;
                        case 2:
                            // Diff add + ROW update
                            val += Row[c];
                            Row[c] = val;
                            break;
                        // Modes 2 and 3 change ROW for every later vector of the unpack.
                        case 3:
                            // Store into ROW as well
                            Row[c] = val;
                            break;
                    }
                }

                writeVal = val;
            }

            Unsafe.WriteUnaligned(
                ref Unsafe.Add(ref MemoryMarshal.GetArrayDataReference(DataMem), vuByteOffset + c * 4),
                writeVal);
        }
    }

    /// <summary>
    /// Precomputed per-cycle unpack mask info, used as blend masks in the inner loop.
    /// </summary>
    private struct CycleMaskInfo
    {
        public Vector128<uint> DataMask;    // 0xFFFFFFFF where mask=0 (use unpacked data)
        public Vector128<uint> RowMask;     // 0xFFFFFFFF where mask=1 (use ROW replacement)
        public Vector128<uint> ColMask;     // 0xFFFFFFFF where mask=2 (use COL replacement)
        public Vector128<uint> WpMask;      // 0xFFFFFFFF where mask=3 (write-protect)
        public Vector128<uint> ColVec;      // Col[idx] replicated in every lane
        /// <summary>
        /// StaticRowCol is built once from ROW at setup. It is valid only while ROW does not
        /// change, so modes 2 and 3 rebuild the ROW part from the live rowVec.
        /// </summary>
        public Vector128<uint> StaticRowCol; // (Row & RowMask) | (ColVec & ColMask)
        public bool HasWp;                  // any lane write-protected
    }

    /// <summary>
    /// Vector unpacker using SIMD loads and precomputed per-cycle masks.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    private void ExecuteUnpackFast(
        ReadOnlySpan<byte> payload,
        int dstQwordAddr,
        int dstVectors,
        int cl,
        int wl,
        int vn,
        int vl,
        bool usn,
        bool useMask,
        uint effectiveMode)
    {
        ref byte rsrc = ref MemoryMarshal.GetReference(payload);
        ref byte rdst = ref MemoryMarshal.GetArrayDataReference(DataMem);
        int dstQwordMask = DataMemQwordMask;

        // key packs vn and vl as vn*4 + vl. For example, 12 is V4_32, 13 is V4_16 and 15 is V4-5.
        int key = (vn << 2) | vl;

        // Fast Path 1: 32-bit V4 (VN=3, VL=0), Direct mode, cl == wl
        if (key == 12 && !useMask && effectiveMode == 0 && cl == wl &&
            !payload.Overlaps(DataMem))
        {
            // The raw copy expects dstQwordAddr already inside DataMem, because the offset here is
            // not masked.
            int totalBytes = dstVectors * 16;
            int dstOffset = dstQwordAddr * 16;
            // The copy splits at the end of DataMem. For example, 8 vectors at qword 1020 of 1024
            // give 64 bytes at the end and 64 bytes at 0.
            int firstPass = Math.Min(totalBytes, ((dstQwordMask + 1) * 16) - dstOffset);

            payload.Slice(0, firstPass).CopyTo(DataMem.AsSpan(dstOffset, firstPass));

            if (firstPass < totalBytes)
            {
                payload.Slice(firstPass, totalBytes - firstPass).CopyTo(DataMem.AsSpan(0, totalBytes - firstPass));
            }

            TotalUnpackQuadwordsWritten += dstVectors;
            return;
        }

        // Fast Path 2: V4_16 / V4_8, no mask, Direct mode, cl == wl
        bool canFastPath = (cl == wl) && !useMask && (effectiveMode == 0) && !payload.Overlaps(DataMem);
        // This applies only without a mask or mode, and with CL == WL, so source vectors map 1:1
        // onto consecutive destination qwords. The payload must not lie inside DataMem, because
        // the wrapped second part reads the payload after the first part has been written.
        if (canFastPath && Avx2.IsSupported && (key is 13 or 14))
        {
            int stride = key == 13 ? 8 : 4;
            // Both calls compute their vector count from the destination length. The second part
            // continues reading the source where the first part stopped.
            int firstVecs = Math.Min(dstVectors, (dstQwordMask + 1) - dstQwordAddr);
            WidenPacked(payload, DataMem.AsSpan(dstQwordAddr * 16, firstVecs * 16), stride, usn);
            if (firstVecs < dstVectors)
            {
                int srcOff = firstVecs * stride;
                WidenPacked(payload.Slice(srcOff), DataMem.AsSpan(0, (dstVectors - firstVecs) * 16), stride, usn);
            }
            TotalUnpackQuadwordsWritten += dstVectors;
            return;
        }

        int srcOffset = 0;
        int destQwordAddr = dstQwordAddr;
        int cycleStep = 0;

        // When CL >= WL, every written vector reads source and CL-WL qwords are skipped after each
        // WL block. Otherwise, steps at or past CL read nothing.
        bool isFilling = cl >= wl;
        int skip = cl - wl;

        // ROW is loaded only when a path can read it, and is left default when every lane comes
        // straight from the source.
        Vector128<uint> rowVec = isFilling && !useMask && effectiveMode == 0
            ? default
            : Unsafe.ReadUnaligned<Vector128<uint>>(
                ref Unsafe.As<uint, byte>(ref MemoryMarshal.GetArrayDataReference(Row)));
        Unsafe.SkipInit(out CycleMaskArray cmasks);
        // Only entries 0 to min(WL,4)-1 are built. Since cycleStep < WL and the index is clamped
        // to 3, every entry read below was set here, despite SkipInit.
        if (useMask)
        {
            uint m = Mask;
            int maxC = Math.Min(wl, 4);
            for (int i = 0; i < maxC; i++)
            {
                uint maskByte = (m >> (i * 8)) & 0xFF;
                uint c0 = maskByte & 3;
                uint c1 = (maskByte >> 2) & 3;
                uint c2 = (maskByte >> 4) & 3;
                uint c3 = (maskByte >> 6) & 3;

                var dataMask = Vector128.Create(
                    c0 == 0 ? 0xFFFFFFFFu : 0u,
                    c1 == 0 ? 0xFFFFFFFFu : 0u,
                    c2 == 0 ? 0xFFFFFFFFu : 0u,
                    c3 == 0 ? 0xFFFFFFFFu : 0u);
                var rowMask = Vector128.Create(
                    c0 == 1 ? 0xFFFFFFFFu : 0u,
                    c1 == 1 ? 0xFFFFFFFFu : 0u,
                    c2 == 1 ? 0xFFFFFFFFu : 0u,
                    c3 == 1 ? 0xFFFFFFFFu : 0u);
                var colMask = Vector128.Create(
                    c0 == 2 ? 0xFFFFFFFFu : 0u,
                    c1 == 2 ? 0xFFFFFFFFu : 0u,
                    c2 == 2 ? 0xFFFFFFFFu : 0u,
                    c3 == 2 ? 0xFFFFFFFFu : 0u);
                var wpMask = Vector128.Create(
                    c0 == 3 ? 0xFFFFFFFFu : 0u,
                    c1 == 3 ? 0xFFFFFFFFu : 0u,
                    c2 == 3 ? 0xFFFFFFFFu : 0u,
                    c3 == 3 ? 0xFFFFFFFFu : 0u);

                var colVec = Vector128.Create(Col[i]);
                // This uses ROW as it is at setup, which matches modes 0 and 1, where ROW stays
                // unchanged during the unpack.
                var staticRowCol = (rowVec & rowMask) | (colVec & colMask);

                Span<CycleMaskInfo> mspan = cmasks;
                mspan[i] = new CycleMaskInfo
                {
                    DataMask = dataMask,
                    RowMask = rowMask,
                    ColMask = colMask,
                    WpMask = wpMask,
                    ColVec = colVec,
                    StaticRowCol = staticRowCol,
                    HasWp = (c0 == 3) || (c1 == 3) || (c2 == 3) || (c3 == 3)
                };
            }
        }

        // Source bytes per vector follow the format, and each vector writes exactly one 16-byte
        // qword.
        for (int i = 0; i < dstVectors; i++)
        {
            // Steps at or past CL read no source when WL > CL. This matches
            // ComputeUnpackSourceVectorCount.
            bool filling = isFilling || (cycleStep < cl);

            Vector128<uint> maskedData;
            if (filling)
            {
                ref byte currSrc = ref Unsafe.Add(ref rsrc, srcOffset);
                switch (key)
                {
                    case 12: // V4_32: 16 bytes
                        maskedData = Unsafe.ReadUnaligned<Vector128<uint>>(in currSrc);
                        srcOffset += 16;
                        break;
                    case 8: // V3_32: 12 bytes
                        maskedData = Vector128.Create(
                            Unsafe.ReadUnaligned<uint>(in currSrc),
                            Unsafe.ReadUnaligned<uint>(in Unsafe.Add(ref currSrc, 4)),
                            Unsafe.ReadUnaligned<uint>(in Unsafe.Add(ref currSrc, 8)),
                            0);
                        srcOffset += 12;
                        break;
                    case 4: // V2_32: 8 bytes
                        {
                            uint x = Unsafe.ReadUnaligned<uint>(in currSrc);
                            uint y = Unsafe.ReadUnaligned<uint>(in Unsafe.Add(ref currSrc, 4));
                            maskedData = Vector128.Create(x, y, x, y);
                            srcOffset += 8;
                        }
                        break;
                    case 0: // V1_32: 4 bytes
                        maskedData = Vector128.Create(Unsafe.ReadUnaligned<uint>(in currSrc));
                        srcOffset += 4;
                        break;
                    case 13: // V4_16: 8 bytes
                        {
                            ulong sseLow = Unsafe.ReadUnaligned<ulong>(in currSrc);
                            var vLow16 = Vector128.CreateScalarUnsafe(sseLow).AsUInt16();
                            maskedData = usn ? Vector128.WidenLower(vLow16) : Vector128.WidenLower(vLow16.AsInt16()).AsUInt32();
                            srcOffset += 8;
                        }
                        break;
                    case 9: // V3_16: 6 bytes
                        if (usn)
                        {
                            maskedData = Vector128.Create(
                                Unsafe.ReadUnaligned<ushort>(in currSrc),
                                Unsafe.ReadUnaligned<ushort>(in Unsafe.Add(ref currSrc, 2)),
                                Unsafe.ReadUnaligned<ushort>(in Unsafe.Add(ref currSrc, 4)),
                                0u);
                        }
                        else
                        {
                            maskedData = Vector128.Create(
                                (uint)Unsafe.ReadUnaligned<short>(in currSrc),
                                (uint)Unsafe.ReadUnaligned<short>(in Unsafe.Add(ref currSrc, 2)),
                                (uint)Unsafe.ReadUnaligned<short>(in Unsafe.Add(ref currSrc, 4)),
                                0u);
                        }
                        srcOffset += 6;
                        break;
                    case 5: // V2_16: 4 bytes
                        {
                            uint x = usn ? Unsafe.ReadUnaligned<ushort>(in currSrc) : (uint)Unsafe.ReadUnaligned<short>(in currSrc);
                            uint y = usn ? Unsafe.ReadUnaligned<ushort>(in Unsafe.Add(ref currSrc, 2)) : (uint)Unsafe.ReadUnaligned<short>(in Unsafe.Add(ref currSrc, 2));
                            maskedData = Vector128.Create(x, y, x, y);
                            srcOffset += 4;
                        }
                        break;
                    case 1: // V1_16: 2 bytes
                        maskedData = Vector128.Create(usn ? Unsafe.ReadUnaligned<ushort>(in currSrc) : (uint)Unsafe.ReadUnaligned<short>(in currSrc));
                        srcOffset += 2;
                        break;
                    case 14: // V4_8: 4 bytes
                        {
                            uint intVal = Unsafe.ReadUnaligned<uint>(in currSrc);
                            var vInt8 = Vector128.CreateScalarUnsafe(intVal).AsByte();
                            var vInt16 = usn ? Vector128.WidenLower(vInt8) : Vector128.WidenLower(vInt8.AsSByte()).AsUInt16();
                            maskedData = usn ? Vector128.WidenLower(vInt16) : Vector128.WidenLower(vInt16.AsInt16()).AsUInt32();
                            srcOffset += 4;
                        }
                        break;
                    case 10: // V3_8: 3 bytes
                        if (usn)
                        {
                            maskedData = Vector128.Create(
                                (uint)currSrc,
                                (uint)Unsafe.Add(ref currSrc, 1),
                                (uint)Unsafe.Add(ref currSrc, 2),
                                0u);
                        }
                        else
                        {
                            maskedData = Vector128.Create(
                                (uint)(sbyte)currSrc,
                                (uint)(sbyte)Unsafe.Add(ref currSrc, 1),
                                (uint)(sbyte)Unsafe.Add(ref currSrc, 2),
                                0u);
                        }
                        srcOffset += 3;
                        break;
                    case 6: // V2_8: 2 bytes
                        {
                            uint x = usn ? (uint)currSrc : (uint)(sbyte)currSrc;
                            uint y = usn ? Unsafe.Add(ref currSrc, 1) : (uint)(sbyte)Unsafe.Add(ref currSrc, 1);
                            maskedData = Vector128.Create(x, y, x, y);
                            srcOffset += 2;
                        }
                        break;
                    case 2: // V1_8: 1 byte
                        maskedData = Vector128.Create(usn ? currSrc : (uint)(sbyte)currSrc);
                        srcOffset += 1;
                        break;
                    case 15: // V4_5
                        {
                            ushort v = Unsafe.ReadUnaligned<ushort>(in currSrc);
                            maskedData = Vector128.Create(
                                (uint)((v & 0x1F) << 3),
                                (uint)(((v >> 5) & 0x1F) << 3),
                                (uint)(((v >> 10) & 0x1F) << 3),
                                (uint)((v & 0x8000) != 0 ? 128 : 0));
                            srcOffset += 2;
                        }
                        break;
                    default:
                        maskedData = default;
                        break;
                }
            }
            else
            {
                // Fill cycles consume no source, so srcOffset stays put.
                maskedData = Vector128<uint>.Zero;
            }

            // The destination is masked each iteration, so writes wrap inside DataMem.
            ref byte vudata = ref Unsafe.Add(ref rdst, (destQwordAddr << 4) & DataMemMask);

            Vector128<uint> finalValue;

            if (!useMask)
            {
                if (filling)
                {
                    switch (effectiveMode)
                    {
                        case 0: finalValue = maskedData; break;
                        case 1: finalValue = maskedData + rowVec; break;
                        case 2:
                            {
                                var linearSums = maskedData + rowVec;
                                rowVec = linearSums;
                                finalValue = linearSums;
                            }
                            break;
                        default:
                            finalValue = maskedData;
                            rowVec = maskedData;
                            break;
                    }
                }
                else
                {
                    finalValue = rowVec; // skip cycle writes ROW as-is, Mode unused
                }
            }
            else
            {
                Span<CycleMaskInfo> m = cmasks;
                // The clamp matches the mask setup, which builds at most four entries.
                int idx = cycleStep < 3 ? cycleStep : 3;
                ref readonly CycleMaskInfo mi = ref m[idx];

                switch (effectiveMode)
                {
                    case 0: // Direct: no ROW updates
                        // Mask-0 lanes take data, and mask-1/2 lanes take the precomputed ROW/COL
                        // values. Write-protected lanes are 0 here and are restored below.
                        finalValue = (maskedData & mi.DataMask) | mi.StaticRowCol;
                        break;
                    case 1: // Offset: data + ROW where data is written
                        finalValue = (((maskedData + rowVec) & mi.DataMask) | mi.StaticRowCol);
                        break;
                    case 2: // Diff: ROW = ROW + data where data is written
                        {
                            var linearSums = maskedData + rowVec;
                            // ROW advances only in lanes that take data. ROW-masked lanes then
                            // write the current ROW.
                            rowVec = Vector128.ConditionalSelect(mi.DataMask, linearSums, rowVec);
                            finalValue = ((linearSums & mi.DataMask) | (rowVec & mi.RowMask) | (mi.ColVec & mi.ColMask));
                        }
                        break;
                    default: // Mode 3: ROW = data where data is written
                        rowVec = Vector128.ConditionalSelect(mi.DataMask, maskedData, rowVec);
                        finalValue = ((maskedData & mi.DataMask) | (rowVec & mi.RowMask) | (mi.ColVec & mi.ColMask));
                        break;
                }
                // Keep existing memory in write-protected lanes
                if (mi.HasWp)
                {
                    // Write-protected lanes keep the existing memory, which costs one extra read
                    // only when a lane needs it.
                    var existing = Unsafe.ReadUnaligned<Vector128<uint>>(in vudata);
                    finalValue = (finalValue & ~mi.WpMask) | (existing & mi.WpMask);
                }
            }

            Unsafe.WriteUnaligned(ref vudata, finalValue);

            // Advancing by one qword wraps at the end of DataMem.
            destQwordAddr = (destQwordAddr + 1) & dstQwordMask;
            cycleStep++;

            if (isFilling)
            {
                if (cycleStep >= wl)
                {
                    // In skipping mode, CL-WL qwords are passed over after each WL block. For
                    // example, CL=4 and WL=2 write 2 qwords and skip 2.
                    destQwordAddr = (destQwordAddr + skip) & dstQwordMask;
                    cycleStep = 0;
                }
            }
            else
            {
                // In filling mode, the step wraps every WL vectors with no address gap.
                if (cycleStep >= wl)
                    cycleStep = 0;
            }
        }

        // Modes 2 and 3 track ROW in rowVec during the loop, and it is written back to Row once at
        // the end.
        if (effectiveMode >= 2) // Store ROW register
        {
            Unsafe.WriteUnaligned(
                ref Unsafe.As<uint, byte>(ref MemoryMarshal.GetArrayDataReference(Row)),
                rowVec);
        }

        TotalUnpackQuadwordsWritten += dstVectors;
    }

    /// <summary>Widen packed narrow→32-bit. stride 8=V4_16, 4=V4_8. AVX2+</summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    private static void WidenPacked(ReadOnlySpan<byte> source, Span<byte> dest,
        int stride, bool unsigned)
    {
        ref byte srcRef = ref MemoryMarshal.GetReference(source);
        ref byte dstRef = ref MemoryMarshal.GetReference(dest);
        // The vector count comes from dest. source must hold at least vecs * stride bytes.
        int vecs = dest.Length / 16;
        int j = 0;

        // The bool & is a plain logical AND here.
        if (stride == 8 & unsigned)
        {
            // Each AVX2 iteration widens two vectors (eight components). j + 1 < vecs keeps the 2
            // * stride-byte read inside the source, and an odd last vector goes to the scalar
            // tail.
            for (; j + 1 < vecs; j += 2)
            {
                var packed = Unsafe.ReadUnaligned<Vector128<ushort>>(in Unsafe.Add(ref srcRef, 8 * j));
                Unsafe.WriteUnaligned(ref Unsafe.Add(ref dstRef, 16 * j), Avx2.ConvertToVector256Int32(packed));
            }
        }
        else if (stride == 8) // unsigned == false
        {
            for (; j + 1 < vecs; j += 2)
            {
                var packed = Unsafe.ReadUnaligned<Vector128<short>>(in Unsafe.Add(ref srcRef, 8 * j));
                Unsafe.WriteUnaligned(ref Unsafe.Add(ref dstRef, 16 * j), Avx2.ConvertToVector256Int32(packed));
            }
        }
        else if (unsigned) // stride == 4
        {
            for (; j + 1 < vecs; j += 2)
            {
                // Only the low 8 bytes (two V4_8 vectors) are filled. ConvertToVector256Int32
                // zero-extends bytes here and sign-extends the sbytes below.
                var packed = Vector128.AsByte(
                    Vector128.CreateScalar(Unsafe.ReadUnaligned<ulong>(in Unsafe.Add(ref srcRef, 4 * j))));
                Unsafe.WriteUnaligned(ref Unsafe.Add(ref dstRef, 16 * j), Avx2.ConvertToVector256Int32(packed));
            }
        }
        else // stride == 4, unsigned == false
        {
            for (; j + 1 < vecs; j += 2)
            {
                var packed = Vector128.AsSByte(
                    Vector128.CreateScalar(Unsafe.ReadUnaligned<ulong>(in Unsafe.Add(ref srcRef, 4 * j))));
                Unsafe.WriteUnaligned(ref Unsafe.Add(ref dstRef, 16 * j), Avx2.ConvertToVector256Int32(packed));
            }
        }

        // Scalar tail
        for (; j < vecs; j++)
        {
            for (int c = 0; c < 4; c++)
            {
                // Components are stride/4 bytes apart. For example, V4_16, j=3, c=2 reads from
                // byte 28.
                int srcOff = j * stride + c * (stride / 4);
                int v = stride == 8
                    ? (unsigned
                        ? Unsafe.ReadUnaligned<ushort>(in Unsafe.Add(ref srcRef, srcOff))
                        : Unsafe.ReadUnaligned<short>(in Unsafe.Add(ref srcRef, srcOff)))
                    : (unsigned ? source[srcOff] : (sbyte)source[srcOff]);
                Unsafe.WriteUnaligned(ref Unsafe.Add(ref dstRef, j * 16 + c * 4), v);
            }
        }
    }

    /// <summary>Per-cycle mask cache.</summary>
    [InlineArray(4)]
    private struct CycleMaskArray
    {
        /// <summary>
        /// InlineArray(4) expands this single field into four inline CycleMaskInfo entries, kept on
        /// the stack with no heap array.
        /// </summary>
        private CycleMaskInfo _element0;
    }
}
