/*
 * Builds small disc folders with DiscFiles and checks how the runtime handles assets. The tests
 * cover listing and export through AssetPacks.Tool with console output captured, the tool's error
 * on a broken archive, and a file in Mods replacing a disc asset in what the virtual DVD serves.
 * The last test checks the level lots reported when guest code reads LEVELS.ARC through the guest
 * file-system entry points. Each test makes its own ScratchDirectory, which is also the working
 * directory, so the relative "DVD" that RunTool resolves is that test's disc.
 */
using System.Buffers.Binary;

namespace Castaway.Runtime.Tests;

public sealed class DiscAndModTests
{
    /// <summary>
    /// Two lengths, 5 and 3, so listed sizes and exported contents can be told apart.
    /// </summary>
    private static readonly byte[] Palm = [1, 2, 3, 4, 5], Rock = [9, 9, 9];

    private static string MakeDisc(ScratchDirectory scratch)
    {
        string data = Directory.CreateDirectory(scratch.Combine("DVD", "DATA")).FullName;
        // In the resulting ARC, palm sits at 16 and rock at 21, right after the 16-byte header.
        var arc = DiscFiles.Arc((0x0000ABCD, "palm", Palm), (0x00001234, "rock", Rock));
        File.WriteAllBytes(Path.Combine(data, "TEXTURES.ARC"), arc);
        // The Textures group is built from the archive's own footer, so its offsets and sizes
        // match the ARC.
        File.WriteAllBytes(Path.Combine(data, "INDEX.IND"), DiscFiles.Index("Textures", arc));
        return scratch.Combine("DVD");
    }

    private static (int Code, string Out, string Error) RunTool(params string[] args)
    {
        // Console output and error are swapped for StringWriters and put back in finally, even if
        // the tool throws.
        var (stdout, stderr) = (Console.Out, Console.Error);
        var (o, e) = (new StringWriter(), new StringWriter());
        Console.SetOut(o); Console.SetError(e);
        try { return (AssetPacks.Tool(args, DvdVirtualFileSystem.ResolveDvdRootPath("DVD")), o.ToString(), e.ToString()); }
        finally { Console.SetOut(stdout); Console.SetError(stderr); }
    }

    [Fact]
    public void ToolListsAndExportsAnAsset()
    {
        using var scratch = new ScratchDirectory();
        MakeDisc(scratch);

        var list = RunTool("--mod-list", "Textures");
        // The lowercase group name still exports under Out/Textures, and the file is named by the
        // asset's id in 8 hex digits.
        var export = RunTool("--mod-export", "textures", "palm", scratch.Combine("Out"));

        Assert.Equal(0, list.Code);
        // Each listed asset is its id, size and name, separated by tabs.
        Assert.Contains("0000ABCD\t5\tpalm", list.Out);
        Assert.Contains("00001234\t3\trock", list.Out);
        Assert.Equal(0, export.Code);
        Assert.Equal(Palm, File.ReadAllBytes(scratch.Combine("Out", "Textures", "0000ABCD.bin")));
    }

    [Fact]
    public void ToolReportsAMalformedArchiveAndExitsWithOne()
    {
        using var scratch = new ScratchDirectory();
        MakeDisc(scratch);
        // The header word points at a directory past the end of the file.
        File.WriteAllBytes(scratch.Combine("DVD", "DATA", "TEXTURES.ARC"), [0xFF, 0xFF, 0, 0, .. new byte[28]]);

        var result = RunTool("--mod-list", "Textures");

        Assert.Equal(1, result.Code);
        Assert.Contains("ARC", result.Error);
    }

    [Fact]
    public void CatalogueServesAModFolderInPlaceOfTheDiscAsset()
    {
        using var scratch = new ScratchDirectory();
        string dvd = MakeDisc(scratch);
        byte[] replacement = [7, 7, 7, 7, 7, 7, 7];
        Directory.CreateDirectory(scratch.Combine("Mods", "island", "Textures"));
        File.WriteAllBytes(scratch.Combine("Mods", "island", "Textures", "palm.bin"), replacement);
        // XDG_DATA_HOME points into the scratch folder while the runtime runs and is restored in
        // finally, since the environment belongs to the whole test process.
        string previousCache = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", scratch.Combine("Cache"));
        try
        {
            using var runtime = new CastawayRuntime(dvd, scratch.Combine("Saves"));
            var dvdFs = runtime.Dvd;

            // The game finds the asset through INDEX.IND's (offset, size) pair, then reads the archive.
            byte[] index = ReadWhole(dvdFs, "cdrom0:\\DATA\\INDEX.IND;1");
            // With two ids at 52 and 56, the (offset, size) pairs start at 52 + 2 * 4 = 60, so
            // palm's offset is at 60 and its size at 64.
            int offset = BinaryPrimitives.ReadInt32LittleEndian(index.AsSpan(52 + 2 * 4));
            int size = BinaryPrimitives.ReadInt32LittleEndian(index.AsSpan(56 + 2 * 4));
            byte[] archive = ReadWhole(dvdFs, "cdrom0:\\DATA\\TEXTURES.ARC;1");

            // The served archive holds the seven replacement bytes where the index points, while
            // the disc file still has palm's five bytes at 16.
            Assert.Equal(replacement, archive.AsSpan(offset, size).ToArray());
            Assert.Equal(Palm, File.ReadAllBytes(Path.Combine(dvd, "DATA", "TEXTURES.ARC")).AsSpan(16, 5).ToArray());
            // In the virtual layout, TEXTURES.ARC starts four blocks after INDEX.IND's end block.
            Assert.Equal(dvdFs.FindFile("DATA/INDEX.IND").EndLba + 4, dvdFs.FindFile("DATA/TEXTURES.ARC").StartLba);
        }
        finally
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", previousCache);
        }
    }

    [Fact]
    public unsafe void GuestReadsOfTheLevelArchiveReportEachBlocksLotOnce()
    {
        using var scratch = new ScratchDirectory();
        string data = Directory.CreateDirectory(scratch.Combine("DVD", "DATA")).FullName;
        // A level block: header words 0xACF00107 and 1 at 8 and 12, then 0xB7 "lot_NN" at 122.
        static byte[] Level(string lot)
        {
            var block = new byte[200];
            BinaryPrimitives.WriteUInt32LittleEndian(block.AsSpan(8), 0xACF00107);
            BinaryPrimitives.WriteUInt32LittleEndian(block.AsSpan(12), 1);
            block[122] = 0xB7;
            System.Text.Encoding.ASCII.GetBytes("lot_" + lot).CopyTo(block, 123);
            return block;
        }
        // Each block is 200 bytes after the 16-byte header, so beach covers 16 to 215 and jungle
        // 216 to 415; their lot strings give 7 and 12.
        var arc = DiscFiles.Arc((1, "beach", Level("07")), (2, "jungle", Level("12")));
        File.WriteAllBytes(Path.Combine(data, "LEVELS.ARC"), arc);
        File.WriteAllBytes(Path.Combine(data, "INDEX.IND"), DiscFiles.Index("Levels", arc));
        using var runtime = new CastawayRuntime(scratch.Combine("DVD"), scratch.Combine("Saves"));
        var lots = new List<int>();
        runtime.Dvd.TrackLevelReads(lots.Add);

        // The guest's file system: two 0x104-byte handle records at 0x1000; requests at 0x2000.
        using var guest = new GuestMemory();
        guest.Write32(0x100 + 0x18, 0x1000);
        guest.Write32(0x100 + 0x1C, 2);
        System.Text.Encoding.ASCII.GetBytes("cdrom0:\\DATA\\LEVELS.ARC;1").CopyTo(guest.Bytes(0x2000 + 0x1C, 64));
        // Opening the path written at 0x2000 + 0x1C takes handle slot 1.
        Assert.Equal(1, runtime.Dvd.OpenEaFileSysSlot(guest.Ram, 0x100, 0x2000));
        // Reads at 16 and 80 fall in the first block, 216 in the second.
        foreach (uint offset in new uint[] { 16, 80, 216 })
        {
            // +0x0C takes the file offset and +0x24 a 16-byte length; each read must return 16
            // bytes.
            guest.Write32(0x3000 + 0x04, 1);
            guest.Bytes(0x3000 + 0x08, 1)[0] = 0x08;
            guest.Write32(0x3000 + 0x0C, offset);
            guest.Write32(0x3000 + 0x20, 0x10000);
            guest.Write32(0x3000 + 0x24, 16);
            Assert.Equal(16, runtime.Dvd.ReadEaFileSysSlot(guest.Ram, 0x100, 0x3000));
        }

        // Two reads land in beach and one in jungle, yet each lot is reported once, in read order.
        Assert.Equal([7, 12], lots);
    }

    private static byte[] ReadWhole(DvdVirtualFileSystem dvd, string guestPath)
    {
        int fd = dvd.Open(guestPath);
        // A descriptor below 3 counts as a failed open here.
        Assert.True(fd >= 3, guestPath);
        // Reads the whole file in one call and requires the full size back.
        var buffer = new byte[dvd.FindFile(guestPath).SizeBytes];
        Assert.Equal(buffer.Length, dvd.Read(fd, buffer));
        dvd.Close(fd);
        return buffer;
    }
}
