using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;

namespace Castaway.Core;

/// <summary>
/// CpuContext is a flat structure designed for memory mapping.
/// All hot-path execution variables (GPRs, PC, HI/LO) are contiguous for L1/L2 cache locality.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct CpuContext
{
    // 32MB Main RAM
    public const int RamSize = 32 * 1024 * 1024;
    /// <summary>
    /// This works as a wrap mask only because the size is a power of two: 0x02000010 &amp; RamMask
    /// = 0x10.
    /// </summary>
    public const uint RamMask = RamSize - 1;

    // 16KB Scratchpad
    public const int ScratchpadSize = 16 * 1024;
    public const uint ScratchpadMask = ScratchpadSize - 1;

    // --- EE Core Architecture ---

    // 128-bit General Purpose Registers (Hot - Ensure cache alignment)
    public GprFile GPR;
    public ulong HI;
    public ulong LO;
    public ulong HI1;
    public ulong LO1;

    // Shift Amount & Execution Control
    public uint SA;
    public uint PC;
    public uint BranchPC; // Virtual delay-slot target for precise exception handling
    public byte InDelaySlot; // Non-zero while in a branch delay slot
    public byte LLBit; // Load-Linked bit for LL/SC
    public uint LLAddr; // Load-Linked physical address

    // --- FPU (COP1) Architecture ---
    public FpuRegFile F;
    public float FAcc; // Dedicated Accumulator (ACC)

    // Special FPU Control Registers
    public uint Fcr0; // Implementation/Revision (Read-only)
    public uint Fcr31; // Control/Status Register (Condition bits, Rounding Modes)

    // --- EE Kernel (COP0) Architecture ---
    public Cop0RegFile Cop0;

    // --- VU0 Macro Mode Architecture ---

    // 32 x 128-bit Floating Point Vector Registers
    public Vu0VecFile VF;

    // Accumulator (FMAC)
    public Vector128<float> Vu0Acc;

    // Integer Vector Registers (ALU) - 16 registers of 16-bit each (not 128-bit!)
    public Vu0IntFile VI;

    // Special Floating Point Registers
    public float Vu0Q; // Divide/Sqrt Result
    public float Vu0I; // Immediate Float
    public Vector128<float> Vu0R; // PRNG / Fill

    // Control & Status
    public uint Vu0Status;
    public uint Vu0MacFlags;
    public uint Vu0ClipFlags;
    public uint Vu0Tpc; // Transfer PC (Internal use)
    public uint Vu0Cmsar0; // Microprogram Start Address (CPU<->VU0 communication)
    public uint Vu0Fbrst; // Force Break
    public uint Vu0VpuStat; // VPU Status (Read Only)
    public uint Vu0Cmsar1; // Microprogram Start Address 1 (CPU <-> VU1 communication)

    // --- Emulator Subsystem Pointers ---

    // Scratchpad (16KB)
    public byte* Scratchpad;

    // VU0 Data Memory (4KB)
    public byte* Vu0DataMem;

    /// <summary>
    /// Initializes the CpuContext with its default state.
    /// Scratchpad and VU0 data memory pointers are stored as given.
    /// </summary>
    public void Initialize(byte* scratchpadPtr = default, byte* vu0DataPtr = default)
    {
        // This zeroes every field, pointers included, before the non-zero defaults below are
        // written.
        this = default;

        Scratchpad = scratchpadPtr;
        Vu0DataMem = vu0DataPtr;
        VF[0] = Vector128.Create(0.0f, 0.0f, 0.0f, 1.0f); // VF[0] is always 0,0,0,1

        // --- COP0 Default State Simulation ---

        // 1. Processor ID (PRId)
        Cop0[15] = 0x2E60;

        // 2. Random
        Cop0[1] = 0x2F;

        // 3. Status Register
        Cop0[12] = 0x70000001; // COP0 Usable
    }

    // --- Register Accessors ---

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private readonly ref Gpr128 Register(int reg)
    {
        // The unsigned cast turns a negative index into a large value, so one compare rejects both
        // ends: -1 becomes 0xFFFFFFFF.
        if ((uint)reg >= 32u) ThrowRegisterIndex();
        // GprFile is treated as 32 consecutive Gpr128 values, and the check above keeps the offset
        // inside them.
        return ref Unsafe.Add(ref Unsafe.As<GprFile, Gpr128>(ref Unsafe.AsRef(in GPR)), reg);
    }

    /// <summary>
    /// The throw is kept out of line so that it does not enlarge the inlined accessors.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ThrowRegisterIndex() => throw new IndexOutOfRangeException();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly uint GetU32(int reg)
    {
        // Register 0 reads as zero without touching storage, and index 0 never reaches the bounds
        // check.
        return reg == 0 ? 0u : Register(reg).U32_0;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly int GetS32(int reg)
    {
        return reg == 0 ? 0 : Register(reg).S32_0;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ulong GetU64(int reg)
    {
        return reg == 0 ? 0u : Register(reg).U64_0;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly long GetS64(int reg)
    {
        return reg == 0 ? 0 : Register(reg).S64_0;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly Vector128<uint> GetVec(int reg)
    {
        return reg == 0 ? Vector128<uint>.Zero : Register(reg).Vec;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetS32(int reg, int val) { if (reg != 0) Register(reg).S64_0 = val; }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetU32(int reg, uint val) { if (reg != 0) Register(reg).S64_0 = (int)val; }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetZ32(int reg, uint val) { if (reg != 0) Register(reg).U64_0 = val; }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetU64(int reg, ulong val) { if (reg != 0) Register(reg).U64_0 = val; }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetS64(int reg, long val) { if (reg != 0) Register(reg).S64_0 = val; }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetVec(int reg, Vector128<uint> val) { if (reg != 0) Register(reg).Vec = val; }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly uint GetFpuBits(int fReg)
    {
        // The float is reinterpreted as raw bits, so 0.0 and -0.0 give different values.
        return BitConverter.SingleToUInt32Bits(F[fReg]);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void SetFpuBits(int fReg, uint bits)
    {
        F[fReg] = BitConverter.UInt32BitsToSingle(bits);
    }

    // --- COP1 Condition Bit (FCR31 Bit 23) ---

    public bool Cop1Condition
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        readonly get => (Fcr31 & (1u << 23)) != 0;
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => Fcr31 = value ? (Fcr31 | (1u << 23)) : (Fcr31 & ~(1u << 23));
    }

    public readonly bool Cop0Condition
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => true;
    }

    // --- VU0 Accessors ---

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly Vector128<float> ReadVf(int reg)
    {
        // Register 0 returns the constant 0,0,0,1 whatever is stored in VF[0].
        return reg == 0 ? Vector128.Create(0.0f, 0.0f, 0.0f, 1.0f) : VF[reg];
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public readonly ushort ReadVi(int reg)
    {
        return reg == 0 ? (ushort)0 : VI[reg];
    }

    // --- CRC Computation for TraceEntry ---

    public readonly uint ComputeGprCrc32()
    {
        // This is CRC-32C from BitOperations, not the polynomial in ComputeCrc32, so the two
        // checksums are not comparable. It covers 64 ulongs, and HI1, LO1, SA and PC do not affect
        // it.
        uint crc = 0xFFFFFFFF;
        // Hash GPRs 1-31 (both 64-bit halves); register 0 is always zero
        for (int i = 1; i < 32; i++)
        {
            crc = System.Numerics.BitOperations.Crc32C(crc, GPR[i].U64_0);
            crc = System.Numerics.BitOperations.Crc32C(crc, GPR[i].U64_1);
        }
        // Hash HI and LO registers
        crc = System.Numerics.BitOperations.Crc32C(crc, HI);
        crc = System.Numerics.BitOperations.Crc32C(crc, LO);
        return ~crc;
    }

    public readonly uint ComputeCop1Crc32()
    {
        // The 32 FPR bit patterns, ACC and FCR31 are hashed in that order, and reordering them
        // changes every checksum. Fcr0 is not included.
        uint crc = 0xFFFFFFFF;
        // Hash all 32 FPRs
        for (int i = 0; i < 32; i++)
        {
            crc = System.Numerics.BitOperations.Crc32C(crc, GetFpuBits(i));
        }
        // Hash FP Accumulator (ACC)
        crc = System.Numerics.BitOperations.Crc32C(crc, BitConverter.SingleToUInt32Bits(FAcc));
        // Hash Control register FCR31 (Condition bits, Rounding modes)
        crc = System.Numerics.BitOperations.Crc32C(crc, this.Fcr31);
        return ~crc;
    }
}
