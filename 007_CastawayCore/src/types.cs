/*
 * Declares the callback delegate types that RuntimeDispatcher stores for hooks, missing targets,
 * syscalls, MMIO and tracing. It also declares a packed trace record and fixed-size register files
 * built with InlineArray, whose GPR element is a 16-byte register with overlapping views.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Castaway.Core;

public unsafe delegate void HookDelegate(CpuContext* ctx, byte* ram);
public unsafe delegate void MissingDispatchDelegate(uint targetPc, CpuContext* ctx, byte* ram);
public unsafe delegate void SyscallHandlerDelegate(CpuContext* ctx, byte* ram, uint code);
public unsafe delegate uint MmioRead32Delegate(CpuContext* ctx, byte* ram, uint vaddr);
public unsafe delegate void MmioWrite32Delegate(CpuContext* ctx, byte* ram, uint vaddr, uint value);
public unsafe delegate System.Runtime.Intrinsics.Vector128<uint> MmioRead128Delegate(CpuContext* ctx, byte* ram, uint vaddr);
public unsafe delegate void MmioWrite128Delegate(CpuContext* ctx, byte* ram, uint vaddr, System.Runtime.Intrinsics.Vector128<uint> value);
public unsafe delegate void TraceEventDelegate(uint guestPc, uint eventType, CpuContext* ctx);

/// <summary>
/// Pack = 1 with four uint fields gives a 16-byte record with no padding between fields.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public struct BinaryTraceRecord
{
    public uint GuestPc;
    public uint EventType; // 0=Enter, 1=Exit, 2=Syscall
    public uint GprCrc32;
    public uint Cop1Crc32;
}

/// <summary>
/// 32 elements of the 16-byte Gpr128 form one contiguous 512-byte block that can be indexed like an
/// array.
/// </summary>
[InlineArray(32)]
public struct GprFile
{
    private Gpr128 _element0;
}

[InlineArray(32)]
public struct Vu0VecFile
{
    private System.Runtime.Intrinsics.Vector128<float> _element0;
}

/// <summary>
/// Holds 16 ushort entries. Vcallmsr reads one of them and keeps only its low 9 bits.
/// </summary>
[InlineArray(16)]
public struct Vu0IntFile
{
    private ushort _element0;
}

[InlineArray(32)]
public struct Cop0RegFile
{
    private uint _element0;
}

[InlineArray(32)]
public struct FpuRegFile
{
    private float _element0;
}

/// <summary>
/// 128-bit general purpose register with overlapping vector, 64-bit and 32-bit views.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct Gpr128
{
    /// <summary>
    /// All views overlap from offset 0 or 8, so writing one changes the others. The 32-bit to
    /// 64-bit correspondence, such as U32_0 being the low half of U64_0, holds on little-endian
    /// hosts.
    /// </summary>
    [FieldOffset(0)] public System.Runtime.Intrinsics.Vector128<uint> Vec;
    [FieldOffset(0)] public System.Runtime.Intrinsics.Vector128<int> VecS32;
    [FieldOffset(0)] public System.Runtime.Intrinsics.Vector128<float> VecF32;
    [FieldOffset(0)] public ulong U64_0;
    [FieldOffset(8)] public ulong U64_1;
    [FieldOffset(0)] public long S64_0;
    [FieldOffset(8)] public long S64_1;
    [FieldOffset(0)] public uint U32_0;
    [FieldOffset(4)] public uint U32_1;
    [FieldOffset(8)] public uint U32_2;
    [FieldOffset(12)] public uint U32_3;
    [FieldOffset(0)] public int S32_0;
    [FieldOffset(4)] public int S32_1;
    [FieldOffset(8)] public int S32_2;
    [FieldOffset(12)] public int S32_3;
}
