/*
 * Helpers shared by the runtime tests. GuestMemory holds zeroed native guest RAM and a CPU
 * context, which tests fill and pass to the runtime as raw pointers. ScratchDirectory gives each
 * test a temporary working directory and deletes it on dispose. DiscFiles writes ARC archives, the
 * matching INDEX.IND group table and audio directories in the layouts the runtime parses.
 */
using System.Buffers.Binary;
using System.Runtime.InteropServices;
using Castaway.Core;

// Tests share the static dispatcher, the working directory and process environment.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Castaway.Runtime.Tests;

/// <summary>32 MiB of guest RAM and one CPU context, as the host allocates them.</summary>
internal sealed unsafe class GuestMemory : IDisposable
{
    /// <summary>
    /// Both blocks come zeroed from native memory, so a test writes only the guest words it needs,
    /// and the pointers stay fixed for the object's life.
    /// </summary>
    public byte* Ram { get; } = (byte*)NativeMemory.AllocZeroed(CpuContext.RamSize);
    public CpuContext* Ctx { get; } = (CpuContext*)NativeMemory.AllocZeroed((nuint)sizeof(CpuContext));

    /// <summary>
    /// addr is an offset from Ram and words are little-endian; the span is built straight from the
    /// pointer, so addr + 4 must stay within RamSize.
    /// </summary>
    public void Write32(uint addr, uint value) => BinaryPrimitives.WriteUInt32LittleEndian(new Span<byte>(Ram + addr, 4), value);
    public uint Read32(uint addr) => BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(Ram + addr, 4));
    /// <summary>
    /// A live view of guest RAM: writing into it changes guest memory directly, as the tests do for
    /// path strings.
    /// </summary>
    public Span<byte> Bytes(uint addr, int length) => new(Ram + addr, length);

    /// <summary>
    /// Frees both blocks; neither pointer may be used afterwards.
    /// </summary>
    public void Dispose()
    {
        NativeMemory.Free(Ram);
        NativeMemory.Free(Ctx);
    }
}

/// <summary>A scratch folder that is also the working directory while the test runs.</summary>
internal sealed class ScratchDirectory : IDisposable
{
    /// <summary>
    /// Captured by the field initializer, before the constructor switches directory, so Dispose can
    /// return to it.
    /// </summary>
    private readonly string _previous = Directory.GetCurrentDirectory();
    public string Path { get; } = Directory.CreateTempSubdirectory("castaway-runtime-").FullName;

    /// <summary>
    /// Relative paths such as "DVD" resolve inside this folder while it is current.
    /// </summary>
    public ScratchDirectory() => Directory.SetCurrentDirectory(Path);

    /// <summary>
    /// Prepends Path to the parts, e.g. Combine("DVD", "DATA") gives Path/DVD/DATA.
    /// </summary>
    public string Combine(params string[] parts) => System.IO.Path.Combine([Path, .. parts]);

    public void Dispose()
    {
        // The old working directory is restored first, and then the folder and everything in it is
        // deleted.
        Directory.SetCurrentDirectory(_previous);
        Directory.Delete(Path, true);
    }
}

/// <summary>Builds the disc archives the runtime reads: ARC (header word = directory offset), the
/// INDEX.IND group table and the audio directory (header word = 16).</summary>
internal static class DiscFiles
{
    /// <summary>
    /// A 16-byte header whose first word becomes the footer offset, the asset bytes back to back,
    /// then the footer: the count, then for each asset its id, offset, size, NUL-ended Latin-1 name
    /// and 8 zero bytes. Palm (5) and Rock (3) give offsets 16 and 21 and a footer at 24.
    /// </summary>
    public static byte[] Arc(params (uint Id, string Name, byte[] Data)[] assets)
    {
        using var ms = new MemoryStream();
        using var w = new BinaryWriter(ms);
        w.Write(new byte[16]);
        var offsets = new List<int>();
        foreach (var a in assets) { offsets.Add((int)ms.Position); w.Write(a.Data); }
        int footer = (int)ms.Position;
        w.Write(assets.Length);
        for (int i = 0; i < assets.Length; i++)
        {
            w.Write(assets[i].Id); w.Write(offsets[i]); w.Write(assets[i].Data.Length);
            w.Write(System.Text.Encoding.Latin1.GetBytes(assets[i].Name + "\0")); w.Write(new byte[8]);
        }
        // The footer offset is known only after the data is written, so word 0 is filled last.
        ms.Position = 0; w.Write(footer);
        return ms.ToArray();
    }

    /// <summary>One group: word 0 = 2 slots, name offset, section offset; the section holds the
    /// count at +4, ids from +20, then (offset, size) pairs.</summary>
    public static byte[] Index(string group, byte[] arc)
    {
        int footer = BinaryPrimitives.ReadInt32LittleEndian(arc);
        int count = BinaryPrimitives.ReadInt32LittleEndian(arc.AsSpan(footer));
        // 32 bytes of group header, the section's 20-byte head, then 12 bytes per asset: 76 bytes
        // for two assets.
        var data = new byte[32 + 20 + count * 12];
        // Words 2, 12 and 32 go at 0, 4 and 8, and the name is ASCII from 12, so it must fit the
        // 20 bytes before 32.
        BinaryPrimitives.WriteInt32LittleEndian(data, 2);
        BinaryPrimitives.WriteInt32LittleEndian(data.AsSpan(4), 12);
        BinaryPrimitives.WriteInt32LittleEndian(data.AsSpan(8), 32);
        System.Text.Encoding.ASCII.GetBytes(group).CopyTo(data, 12);
        BinaryPrimitives.WriteInt32LittleEndian(data.AsSpan(36), count);
        // Starts at the first footer entry, just past the count.
        int p = footer + 4;
        for (int i = 0; i < count; i++)
        {
            // Ids go from 52, and the (offset, size) pairs from 52 + count * 4.
            BinaryPrimitives.WriteInt32LittleEndian(data.AsSpan(52 + i * 4), BinaryPrimitives.ReadInt32LittleEndian(arc.AsSpan(p)));
            BinaryPrimitives.WriteInt32LittleEndian(data.AsSpan(52 + count * 4 + i * 8), BinaryPrimitives.ReadInt32LittleEndian(arc.AsSpan(p + 4)));
            BinaryPrimitives.WriteInt32LittleEndian(data.AsSpan(56 + count * 4 + i * 8), BinaryPrimitives.ReadInt32LittleEndian(arc.AsSpan(p + 8)));
            // The next entry follows the name's NUL and 8 pad bytes: the NUL is searched for from
            // p + 12, where the name begins, and 9 is added.
            p = Array.IndexOf(arc, (byte)0, p + 12) + 9;
        }
        return data;
    }

    public static byte[] AudioDirectory(params (uint Id, string Name, byte[] Data)[] streams)
    {
        using var ms = new MemoryStream();
        using var w = new BinaryWriter(ms);
        // Each entry is 12 bytes of id, offset and size, the name plus NUL, and 8 pad bytes; with
        // 4 for the count, one 3-letter name makes 28, so data starts at 16 + 28 = 44.
        int dirSize = 4 + streams.Sum(s => 12 + s.Name.Length + 1 + 8);
        int offset = 16 + dirSize;
        // Word 0 is 16, the directory's offset, followed by 12 zero bytes.
        w.Write(16); w.Write(new byte[12]);
        w.Write(streams.Length);
        foreach (var s in streams)
        {
            w.Write(s.Id); w.Write(offset); w.Write(s.Data.Length);
            w.Write(System.Text.Encoding.Latin1.GetBytes(s.Name + "\0")); w.Write(new byte[8]);
            offset += s.Data.Length;
        }
        // Stream data follows the directory in entry order, matching the offsets written above.
        foreach (var s in streams) w.Write(s.Data);
        return ms.ToArray();
    }
}
