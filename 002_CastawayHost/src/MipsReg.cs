using Castaway.Core;

namespace Castaway.Host;

/// <summary>MIPS general-purpose register numbers used by the host hooks.</summary>
internal static class MipsReg
{
    public const int A0 = 4, A1 = 5, A2 = 6, Ra = 31;
}

internal static class RuntimeConstants
{
    /// <summary>The 32 MiB of EE main RAM.</summary>
    public const uint Ps2MemorySize = CpuContext.RamSize;
}
