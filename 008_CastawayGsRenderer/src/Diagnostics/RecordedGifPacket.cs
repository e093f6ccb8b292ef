/*
 * Pairs raw GIF packet bytes with a string naming their source.
 */
namespace Castaway.GsRenderer.Diagnostics;

public readonly record struct RecordedGifPacket(string Source, byte[] Data);
