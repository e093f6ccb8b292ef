/*
 * Carries a compiled program's start address, hash, bundle count, emitted source and its runnable
 * delegate.
 */
namespace Castaway.GsRenderer.Vu1;

public sealed class Vu1CompiledProgram
{
    public ushort StartByteAddr { get; init; }
    public uint Crc32Hash { get; init; }
    /// <summary>
    /// Defaults to a no-op, so invoking it before assignment does nothing.
    /// </summary>
    public Action<Vu1State> ExecuteDelegate { get; set; } = _ => { };
    public int CompiledBundleCount { get; init; }
    public string EmittedCSharpSource { get; init; } = string.Empty;
}
