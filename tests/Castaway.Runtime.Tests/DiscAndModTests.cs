using System.Buffers.Binary;

namespace Castaway.Runtime.Tests;

public sealed class DiscAndModTests
{
    private static readonly byte[] Palm = [1, 2, 3, 4, 5], Rock = [9, 9, 9];

    private static string MakeDisc(ScratchDirectory scratch)
    {
        string data = Directory.CreateDirectory(scratch.Combine("DVD", "DATA")).FullName;
        var arc = DiscFiles.Arc((0x0000ABCD, "palm", Palm), (0x00001234, "rock", Rock));
        File.WriteAllBytes(Path.Combine(data, "TEXTURES.ARC"), arc);
        File.WriteAllBytes(Path.Combine(data, "INDEX.IND"), DiscFiles.Index("Textures", arc));
        return scratch.Combine("DVD");
    }

    private static (int Code, string Out, string Error) RunTool(params string[] args)
    {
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
        var export = RunTool("--mod-export", "textures", "palm", scratch.Combine("Out"));

        Assert.Equal(0, list.Code);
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
        string previousCache = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", scratch.Combine("Cache"));
        try
        {
            using var runtime = new CastawayRuntime(dvd, scratch.Combine("Saves"));
            var dvdFs = runtime.Dvd;

            // The game finds the asset through INDEX.IND's (offset, size) pair, then reads the archive.
            byte[] index = ReadWhole(dvdFs, "cdrom0:\\DATA\\INDEX.IND;1");
            int offset = BinaryPrimitives.ReadInt32LittleEndian(index.AsSpan(52 + 2 * 4));
            int size = BinaryPrimitives.ReadInt32LittleEndian(index.AsSpan(56 + 2 * 4));
            byte[] archive = ReadWhole(dvdFs, "cdrom0:\\DATA\\TEXTURES.ARC;1");

            Assert.Equal(replacement, archive.AsSpan(offset, size).ToArray());
            Assert.Equal(Palm, File.ReadAllBytes(Path.Combine(dvd, "DATA", "TEXTURES.ARC")).AsSpan(16, 5).ToArray());
            Assert.Equal(dvdFs.FindFile("DATA/INDEX.IND").EndLba + 4, dvdFs.FindFile("DATA/TEXTURES.ARC").StartLba);
        }
        finally
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", previousCache);
        }
    }

    private static byte[] ReadWhole(DvdVirtualFileSystem dvd, string guestPath)
    {
        int fd = dvd.Open(guestPath);
        Assert.True(fd >= 3, guestPath);
        var buffer = new byte[dvd.FindFile(guestPath).SizeBytes];
        Assert.Equal(buffer.Length, dvd.Read(fd, buffer));
        dvd.Close(fd);
        return buffer;
    }
}
