/*
 * Maps a host file to 2048-byte sectors from StartLba: 2049 bytes round up to 2, and EndLba
 * reserves at least one.
 */
namespace Castaway.Runtime;

public sealed class DvdFileEntry
{
    public required string HostPath { get; init; }
    public required string VirtualPath { get; init; }
    public required uint StartLba { get; init; }
    public required long SizeBytes { get; init; }
    public uint SectorCount => (uint)((SizeBytes + 2048L - 1) / 2048L);
    public uint EndLba => StartLba + Math.Max(1, SectorCount);
}
