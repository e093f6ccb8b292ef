/*
 * Translates emulated PS2 addresses into host memory accesses for loads and stores of 8 to 128
 * bits. Each public accessor takes a CpuContext, a host pointer to main RAM and a guest address.
 * Addresses below 0x10000000 go straight to RAM, masked to 32 MB. Higher ones take a non-inlined
 * slow path that tries, in order, scratchpad, vector-unit memory, the MMIO dispatcher and finally
 * masked RAM. The 128-bit accessors drop the low four address bits first. The left/right helpers
 * build partial MIPS loads and stores out of the aligned Read32/Read64 and Write32/Write64 calls,
 * merging bytes with the register in ctx->GPR.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Core;

/// <summary>
/// PS2 memory map routing — inlined fast path for RAM, dispatcher calls for MMIO.
/// </summary>
public static class Ps2Memory
{
    // ── Address space layout ────────────────────────────────────────────
    // EE virtual → physical translation: physical is usually vaddr & 0x1FFFFFFF
    public const uint RamMask = 0x01FFFFFF;       // 32 MB main RAM
    /// <summary>
    /// Scratchpad is the 16 KB window 0x70000000–0x70003FFF. The page mask clears the low 14 bits,
    /// so every address in that window compares equal to ScratchpadBase, and the offset mask picks
    /// the byte within it.
    /// </summary>
    public const uint ScratchpadBase = 0x70000000;
    public const uint ScratchpadPageMask = 0xFFFFC000;
    public const uint ScratchpadOffsetMask = 0x3FFF;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsScratchpad(uint vaddr) =>
        (vaddr & ScratchpadPageMask) == ScratchpadBase;

    /// <summary>
    /// Maps a guest address to a host pointer into vector-unit memory, or returns null so the
    /// caller falls through to MMIO or RAM. After the top three bits are dropped, the 64 KB window
    /// from 0x11000000 splits into four 16 KB slices: VU0 micro, VU0 data, VU1 micro, VU1 data. The
    /// VU0 slices wrap every 4 KB and the VU1 slices every 16 KB. For example, 0x11005010 has delta
    /// 0x5010, lands in VU0 data and yields offset 0x010. A null backing buffer also yields null.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe byte* GetVuPointer(CpuContext* ctx, uint vaddr)
    {
        uint pa = vaddr & 0x1FFFFFFF;
        if (pa < 0x11000000 || pa >= 0x11010000)
            return null;

        uint delta = pa - 0x11000000;
        if (delta < 0x4000)
        {
            if (RuntimeDispatcher.Vu0Micro == null)
                return null;
            return RuntimeDispatcher.Vu0Micro + (delta & 0xFFF);
        }

        if (delta < 0x8000)
        {
            // VU0 data comes from the context when it has its own buffer, and from the shared
            // RuntimeDispatcher buffer otherwise; a null ctx is allowed here.
            byte* activeData = ctx != null && ctx->Vu0DataMem != null
                ? ctx->Vu0DataMem
                : RuntimeDispatcher.Vu0Data;
            if (activeData == null)
                return null;
            return activeData + (delta & 0xFFF);
        }

        if (delta < 0xC000)
        {
            if (RuntimeDispatcher.Vu1Micro == null)
                return null;
            return RuntimeDispatcher.Vu1Micro + (delta & 0x3FFF);
        }

        // Only delta 0xC000–0xFFFF reaches this point, because the range test above keeps delta
        // below 0x10000.
        if (RuntimeDispatcher.Vu1Data == null)
            return null;
        return RuntimeDispatcher.Vu1Data + (delta & 0x3FFF);
    }

    /// <summary>
    /// Used by the slow paths only after the scratchpad and VU checks; a true result hands the
    /// access to RuntimeDispatcher.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsMmio(uint vaddr)
    {
        // Only top nibbles 0x1, 0x9 and 0xB are accepted, and after masking with 0x1FFFFFFF all
        // three land in 0x10000000–0x12FFFFFF. The nibble test also keeps scratchpad addresses
        // out: 0x70000000 masks to 0x10000000 but has nibble 0x7.
        uint region = vaddr >> 28;
        if (region != 0x1 && region != 0x9 && region != 0xB)
            return false;

        uint paddr = vaddr & 0x1FFFFFFF;
        return paddr >= 0x10000000 && paddr < 0x13000000;
    }

    // ══════════════════════════════════════════════════════════════════════
    //  Read accessors
    // ══════════════════════════════════════════════════════════════════════

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe byte Read8(CpuContext* ctx, byte* ram, uint vaddr)
    {
        // Every address at or above 0x10000000, including segment-mirrored RAM such as 0x80001000,
        // goes to the slow path. Below that the mask wraps, so 0x02000010 reads RAM offset 0x10.
        if (vaddr >= 0x10000000)
            return Read8Slow(ctx, ram, vaddr);
        // Fast path: bare RAM
        return ram[vaddr & RamMask];
    }

    /// <summary>
    /// Order matters: the VU window 0x11000000–0x1100FFFF also passes IsMmio, so checking VU memory
    /// first keeps those addresses off the dispatcher while the matching buffer is non-null. ctx is
    /// dereferenced here only for scratchpad addresses. If the scratchpad buffer is null,
    /// 0x70000040 fails the VU and MMIO tests and ends at RAM offset 0x40.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static unsafe byte Read8Slow(CpuContext* ctx, byte* ram, uint vaddr)
    {
        if (IsScratchpad(vaddr) && ctx->Scratchpad != null)
            return ctx->Scratchpad[vaddr & ScratchpadOffsetMask];

        byte* vuPtr = GetVuPointer(ctx, vaddr);
        if (vuPtr != null)
            return *vuPtr;

        if (IsMmio(vaddr))
            return RuntimeDispatcher.MmioRead8(ctx, ram, vaddr);

        // Remaining addresses, such as 0x80001000 or 0xA0001000, are read from RAM at vaddr &
        // RamMask, here offset 0x1000.
        return ram[vaddr & RamMask];
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe ushort Read16(CpuContext* ctx, byte* ram, uint vaddr)
    {
        if (vaddr >= 0x10000000)
            return Read16Slow(ctx, ram, vaddr);
        return Unsafe.ReadUnaligned<ushort>(ram + (vaddr & RamMask));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static unsafe ushort Read16Slow(CpuContext* ctx, byte* ram, uint vaddr)
    {
        if (IsScratchpad(vaddr) && ctx->Scratchpad != null)
            return Unsafe.ReadUnaligned<ushort>(ctx->Scratchpad + (vaddr & ScratchpadOffsetMask));

        byte* vuPtr = GetVuPointer(ctx, vaddr);
        if (vuPtr != null)
            return Unsafe.ReadUnaligned<ushort>(vuPtr);

        if (IsMmio(vaddr))
            return RuntimeDispatcher.MmioRead16(ctx, ram, vaddr);

        return Unsafe.ReadUnaligned<ushort>(ram + (vaddr & RamMask));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe uint Read32(CpuContext* ctx, byte* ram, uint vaddr)
    {
        if (vaddr >= 0x10000000)
            return Read32Slow(ctx, ram, vaddr);
        return Unsafe.ReadUnaligned<uint>(ram + (vaddr & RamMask));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static unsafe uint Read32Slow(CpuContext* ctx, byte* ram, uint vaddr)
    {
        if (IsScratchpad(vaddr) && ctx->Scratchpad != null)
            return Unsafe.ReadUnaligned<uint>(ctx->Scratchpad + (vaddr & ScratchpadOffsetMask));

        byte* vuPtr = GetVuPointer(ctx, vaddr);
        if (vuPtr != null)
            return Unsafe.ReadUnaligned<uint>(vuPtr);

        if (IsMmio(vaddr))
            return RuntimeDispatcher.MmioRead32(ctx, ram, vaddr);

        return Unsafe.ReadUnaligned<uint>(ram + (vaddr & RamMask));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe ulong Read64(CpuContext* ctx, byte* ram, uint vaddr)
    {
        if (vaddr >= 0x10000000)
            return Read64Slow(ctx, ram, vaddr);
        return Unsafe.ReadUnaligned<ulong>(ram + (vaddr & RamMask));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static unsafe ulong Read64Slow(CpuContext* ctx, byte* ram, uint vaddr)
    {
        if (IsScratchpad(vaddr) && ctx->Scratchpad != null)
            return Unsafe.ReadUnaligned<ulong>(ctx->Scratchpad + (vaddr & ScratchpadOffsetMask));

        byte* vuPtr = GetVuPointer(ctx, vaddr);
        if (vuPtr != null)
            return Unsafe.ReadUnaligned<ulong>(vuPtr);

        if (IsMmio(vaddr))
            return RuntimeDispatcher.MmioRead64(ctx, ram, vaddr);

        return Unsafe.ReadUnaligned<ulong>(ram + (vaddr & RamMask));
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe Vector128<uint> Read128(CpuContext* ctx, byte* ram, uint vaddr)
    {
        // The low four bits are ignored, so Read128(0x1004) reads the 16 bytes 0x1000–0x100F, and
        // the range test uses the aligned address.
        uint aligned = vaddr & ~0xFu;
        if (aligned >= 0x10000000)
            return Read128Slow(ctx, ram, vaddr);
        return Unsafe.ReadUnaligned<Vector128<uint>>(ram + (aligned & RamMask));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static unsafe Vector128<uint> Read128Slow(CpuContext* ctx, byte* ram, uint vaddr)
    {
        // The slow path receives the unaligned address and aligns it again, so every region check
        // and the dispatcher see the 16-byte-aligned value.
        uint aligned = vaddr & ~0xFu;

        if (IsScratchpad(aligned) && ctx->Scratchpad != null)
            return Unsafe.ReadUnaligned<Vector128<uint>>(ctx->Scratchpad + (aligned & ScratchpadOffsetMask));

        byte* vuPtr = GetVuPointer(ctx, aligned);
        if (vuPtr != null)
            return Unsafe.ReadUnaligned<Vector128<uint>>(vuPtr);

        if (IsMmio(aligned))
            return RuntimeDispatcher.MmioRead128(ctx, ram, aligned);

        return Unsafe.ReadUnaligned<Vector128<uint>>(ram + (aligned & RamMask));
    }

    // ══════════════════════════════════════════════════════════════════════
    //  Write accessors
    // ══════════════════════════════════════════════════════════════════════

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Write8(CpuContext* ctx, byte* ram, uint vaddr, byte value)
    {
        if (vaddr >= 0x10000000)
        {
            Write8Slow(ctx, ram, vaddr, value);
            return;
        }
        ram[vaddr & RamMask] = value;
    }

    /// <summary>
    /// Same routing order as Read8Slow, so a store lands in the same scratchpad, VU, MMIO or RAM
    /// location that the matching read at that address would use.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static unsafe void Write8Slow(CpuContext* ctx, byte* ram, uint vaddr, byte value)
    {
        if (IsScratchpad(vaddr) && ctx->Scratchpad != null)
        {
            ctx->Scratchpad[vaddr & ScratchpadOffsetMask] = value;
            return;
        }

        byte* vuPtr = GetVuPointer(ctx, vaddr);
        if (vuPtr != null)
        {
            *vuPtr = value;
            return;
        }

        if (IsMmio(vaddr))
        {
            RuntimeDispatcher.MmioWrite8(ctx, ram, vaddr, value);
            return;
        }

        ram[vaddr & RamMask] = value;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Write16(CpuContext* ctx, byte* ram, uint vaddr, ushort value)
    {
        if (vaddr >= 0x10000000)
        {
            Write16Slow(ctx, ram, vaddr, value);
            return;
        }
        Unsafe.WriteUnaligned(ram + (vaddr & RamMask), value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static unsafe void Write16Slow(CpuContext* ctx, byte* ram, uint vaddr, ushort value)
    {
        if (IsScratchpad(vaddr) && ctx->Scratchpad != null)
        {
            Unsafe.WriteUnaligned(ctx->Scratchpad + (vaddr & ScratchpadOffsetMask), value);
            return;
        }

        byte* vuPtr = GetVuPointer(ctx, vaddr);
        if (vuPtr != null)
        {
            Unsafe.WriteUnaligned(vuPtr, value);
            return;
        }

        if (IsMmio(vaddr))
        {
            RuntimeDispatcher.MmioWrite16(ctx, ram, vaddr, value);
            return;
        }

        Unsafe.WriteUnaligned(ram + (vaddr & RamMask), value);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Write32(CpuContext* ctx, byte* ram, uint vaddr, uint value)
    {
        if (vaddr >= 0x10000000)
        {
            Write32Slow(ctx, ram, vaddr, value);
            return;
        }
        Unsafe.WriteUnaligned(ram + (vaddr & RamMask), value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static unsafe void Write32Slow(CpuContext* ctx, byte* ram, uint vaddr, uint value)
    {
        if (IsScratchpad(vaddr) && ctx->Scratchpad != null)
        {
            Unsafe.WriteUnaligned(ctx->Scratchpad + (vaddr & ScratchpadOffsetMask), value);
            return;
        }

        byte* vuPtr = GetVuPointer(ctx, vaddr);
        if (vuPtr != null)
        {
            Unsafe.WriteUnaligned(vuPtr, value);
            return;
        }

        if (IsMmio(vaddr))
        {
            RuntimeDispatcher.MmioWrite32(ctx, ram, vaddr, value);
            return;
        }

        Unsafe.WriteUnaligned(ram + (vaddr & RamMask), value);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Write64(CpuContext* ctx, byte* ram, uint vaddr, ulong value)
    {
        if (vaddr >= 0x10000000)
        {
            Write64Slow(ctx, ram, vaddr, value);
            return;
        }
        Unsafe.WriteUnaligned(ram + (vaddr & RamMask), value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static unsafe void Write64Slow(CpuContext* ctx, byte* ram, uint vaddr, ulong value)
    {
        if (IsScratchpad(vaddr) && ctx->Scratchpad != null)
        {
            Unsafe.WriteUnaligned(ctx->Scratchpad + (vaddr & ScratchpadOffsetMask), value);
            return;
        }

        byte* vuPtr = GetVuPointer(ctx, vaddr);
        if (vuPtr != null)
        {
            Unsafe.WriteUnaligned(vuPtr, value);
            return;
        }

        if (IsMmio(vaddr))
        {
            RuntimeDispatcher.MmioWrite64(ctx, ram, vaddr, value);
            return;
        }

        Unsafe.WriteUnaligned(ram + (vaddr & RamMask), value);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Write128(CpuContext* ctx, byte* ram, uint vaddr, Vector128<uint> value)
    {
        // Aligns down to 16 bytes like Read128, so the store ignores the low four bits of vaddr.
        uint aligned = vaddr & ~0xFu;
        if (aligned >= 0x10000000)
        {
            Write128Slow(ctx, ram, vaddr, value);
            return;
        }
        Unsafe.WriteUnaligned(ram + (aligned & RamMask), value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static unsafe void Write128Slow(CpuContext* ctx, byte* ram, uint vaddr, Vector128<uint> value)
    {
        uint aligned = vaddr & ~0xFu;

        if (IsScratchpad(aligned) && ctx->Scratchpad != null)
        {
            Unsafe.WriteUnaligned(ctx->Scratchpad + (aligned & ScratchpadOffsetMask), value);
            return;
        }

        byte* vuPtr = GetVuPointer(ctx, aligned);
        if (vuPtr != null)
        {
            Unsafe.WriteUnaligned(vuPtr, value);
            return;
        }

        if (IsMmio(aligned))
        {
            RuntimeDispatcher.MmioWrite128(ctx, ram, aligned, value);
            return;
        }

        Unsafe.WriteUnaligned(ram + (aligned & RamMask), value);
    }

    // ══════════════════════════════════════════════════════════════════════
    //  Unaligned load/store (LWL/LWR/SWL/SWR, LDL/LDR/SDL/SDR)
    // ══════════════════════════════════════════════════════════════════════

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void LoadWordLeft(CpuContext* ctx, byte* ram, int rt, uint addr)
    {
        // Merges the high-order end of an unaligned word into rt. The aligned word is read before
        // the r0 check, so the memory access, including any MMIO read, still happens when the
        // result is discarded, and GPR 0 is never written.
        uint aligned = addr & ~3u;
        int byteOffset = (int)(addr & 3);
        uint mem = Read32(ctx, ram, aligned);

        if (rt == 0) return;

        // shift moves the memory bytes up to the top of the register, and mask keeps the register
        // bytes below them. For byteOffset 1, shift is 16, mask is 0xFFFF and the result is (reg &
        // 0xFFFF) | (mem << 16). For byteOffset 3, shift and mask are 0 and the whole word is
        // taken.
        int shift = (3 - byteOffset) * 8;
        uint mask = shift == 0 ? 0u : (1u << shift) - 1u;
        uint result = (ctx->GPR[rt].U32_0 & mask) | (mem << shift);
        // The cast to int sign-extends the merged word across all 64 bits.
        ctx->GPR[rt].S64_0 = (int)result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void LoadWordRight(CpuContext* ctx, byte* ram, int rt, uint addr)
    {
        uint aligned = addr & ~3u;
        int byteOffset = (int)(addr & 3);
        uint mem = Read32(ctx, ram, aligned);

        if (rt == 0) return;

        int shift = byteOffset * 8;
        // mask keeps the register bytes above the ones memory supplies. byteOffset 2 gives mask
        // 0xFFFF0000 and the result (reg & 0xFFFF0000) | (mem >> 16); byteOffset 0 gives mask 0,
        // so the full word is taken.
        uint mask = byteOffset == 0 ? 0u : ~0u << (4 - byteOffset) * 8;
        uint result = (ctx->GPR[rt].U32_0 & mask) | (mem >> shift);

        // Only a full-word load (byteOffset 0) sign-extends. Otherwise the upper 32 register bits
        // are kept as they were and the merge fills only the low half.
        if (byteOffset == 0)
            ctx->GPR[rt].S64_0 = (int)result;
        else
            ctx->GPR[rt].U64_0 = (ctx->GPR[rt].U64_0 & 0xFFFFFFFF00000000UL) | result;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void StoreWordLeft(CpuContext* ctx, byte* ram, int rt, uint addr)
    {
        // Read-modify-write of the aligned word, in which mask selects the memory bytes replaced
        // by the top of rt. For byteOffset 0, shift is 24 and mask is 0xFF, so the register's top
        // byte goes into the lowest memory byte and the other three bytes are kept; byteOffset 3
        // stores the whole word. An MMIO target sees a read followed by a write.
        uint aligned = addr & ~3u;
        int byteOffset = (int)(addr & 3);
        int shift = (3 - byteOffset) * 8;
        uint mask = uint.MaxValue >> shift;

        uint mem = Read32(ctx, ram, aligned);
        uint value = ctx->GetU32(rt);
        uint result = (mem & ~mask) | ((value >> shift) & mask);
        Write32(ctx, ram, aligned, result);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void StoreWordRight(CpuContext* ctx, byte* ram, int rt, uint addr)
    {
        // mask selects the memory bytes from byteOffset upward. For byteOffset 1 the mask is
        // 0xFFFFFF00 and the result is (mem & 0xFF) | (value << 8), so the register's low three
        // bytes fill the upper three memory bytes.
        uint aligned = addr & ~3u;
        int byteOffset = (int)(addr & 3);
        int shift = byteOffset * 8;
        uint mask = uint.MaxValue << shift;

        uint mem = Read32(ctx, ram, aligned);
        uint value = ctx->GetU32(rt);
        uint result = (mem & ~mask) | ((value << shift) & mask);
        Write32(ctx, ram, aligned, result);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void LoadDoubleLeft(CpuContext* ctx, byte* ram, int rt, uint addr)
    {
        // Doubleword form of LoadWordLeft, again reading before the r0 check. For byteOffset 2,
        // shift is 40, so the register keeps its low five bytes and the memory's low three bytes
        // land on top; byteOffset 7 takes all eight bytes. No sign extension is needed because all
        // 64 bits are written.
        uint aligned = addr & ~7u;
        int byteOffset = (int)(addr & 7);
        ulong mem = Read64(ctx, ram, aligned);

        if (rt == 0) return;

        int shift = (7 - byteOffset) * 8;
        ulong mask = shift == 0 ? 0UL : (1UL << shift) - 1UL;
        ctx->GPR[rt].U64_0 = (ctx->GPR[rt].U64_0 & mask) | (mem << shift);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void LoadDoubleRight(CpuContext* ctx, byte* ram, int rt, uint addr)
    {
        // For byteOffset 3 the mask is ~0UL << 40, so the register keeps its top three bytes and
        // receives mem >> 24 below them; byteOffset 0 replaces the whole register.
        uint aligned = addr & ~7u;
        int byteOffset = (int)(addr & 7);
        ulong mem = Read64(ctx, ram, aligned);

        if (rt == 0) return;

        int shift = byteOffset * 8;
        ulong mask = byteOffset == 0 ? 0UL : ~0UL << (8 - byteOffset) * 8;
        ctx->GPR[rt].U64_0 = (ctx->GPR[rt].U64_0 & mask) | (mem >> shift);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void StoreDoubleLeft(CpuContext* ctx, byte* ram, int rt, uint addr)
    {
        // Doubleword form of StoreWordLeft. byteOffset 0 gives shift 56 and mask 0xFF, so only the
        // register's top byte is stored, into the lowest memory byte; byteOffset 7 stores all
        // eight bytes.
        uint aligned = addr & ~7u;
        int byteOffset = (int)(addr & 7);
        int shift = (7 - byteOffset) * 8;
        ulong mask = ulong.MaxValue >> shift;

        ulong mem = Read64(ctx, ram, aligned);
        ulong value = ctx->GetU64(rt);
        ulong result = (mem & ~mask) | ((value >> shift) & mask);
        Write64(ctx, ram, aligned, result);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void StoreDoubleRight(CpuContext* ctx, byte* ram, int rt, uint addr)
    {
        // For byteOffset 5, shift is 40 and mask is ~0UL << 40, so memory keeps its low five bytes
        // and the register's low three bytes fill the top three.
        uint aligned = addr & ~7u;
        int byteOffset = (int)(addr & 7);
        int shift = byteOffset * 8;
        ulong mask = ulong.MaxValue << shift;

        ulong mem = Read64(ctx, ram, aligned);
        ulong value = ctx->GetU64(rt);
        ulong result = (mem & ~mask) | ((value << shift) & mask);
        Write64(ctx, ram, aligned, result);
    }
}
