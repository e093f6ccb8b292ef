/*
 * Drives the memory card RPC service as guest code would. Each Call packs a 0x120-byte request at
 * Send, routes it through SifRpc.CallRpc on a client bound to SidMcServ, and reads the signed
 * result word from Recv.
 */
using System.Text;

namespace Castaway.Runtime.Tests;

public sealed unsafe class MemoryCardTests
{
    private const uint Client = 0x00700000, Send = 0x00700100, Recv = 0x00700400, Data = 0x00700800, Table = 0x00700C00;

    // sceSifCallRpc on the bound MCSERV client, as the runtime's SIF hook issues it; returns the result word.
    private static int Call(CastawayRuntime runtime, GuestMemory mem, uint rpc, int fd = 0, int flags = 0, int size = 0, string name = "")
    {
        // Clearing first drops the previous call's fields and leaves zeros after the ASCII name,
        // which GetBytes does not terminate.
        mem.Bytes(Send, 0x120).Clear();
        mem.Write32(Send, (uint)fd);
        mem.Write32(Send + 8, (uint)flags);
        mem.Write32(Send + 12, (uint)size);
        mem.Write32(Send + 16, Table);
        mem.Write32(Send + 24, Data);
        // The name is copied last, starting at offset 20, so a name longer than four bytes covers
        // the Data word at 24; the calls that use Data pass no name.
        Encoding.ASCII.GetBytes(name).CopyTo(mem.Bytes(Send + 20, name.Length));
        runtime.SifRpc.CallRpc(mem.Ctx, mem.Ram, Client, rpc, 0, Send, 0x120, Recv, 16, 0, 0);
        return (int)mem.Read32(Recv);
    }

    [Fact]
    public void SaveIsWrittenToTheCardFolderReadBackAndListed()
    {
        using var scratch = new ScratchDirectory();
        using var mem = new GuestMemory();
        using var runtime = new CastawayRuntime(scratch.Combine("DVD"), scratch.Combine("Saves"));
        runtime.SifRpc.BindRpc(mem.Ram, Client, SifRpcRouter.SidMcServ, 0);
        byte[] save = [0x53, 0x41, 0x56, 0x45, 1, 2, 3];
        save.CopyTo(mem.Bytes(Data, save.Length));

        // Opening a missing file with flags 0x0001 yields -4; with flags 0x0202 the open succeeds
        // and returns the descriptor used below.
        Assert.Equal(-4, Call(runtime, mem, 0x02, flags: 0x0001, name: "/CASTAWAY/SAVE.DAT"));
        int fd = Call(runtime, mem, 0x02, flags: 0x0202, name: "/CASTAWAY/SAVE.DAT");
        Assert.Equal(save.Length, Call(runtime, mem, 0x06, fd, size: save.Length));
        Assert.Equal(0, Call(runtime, mem, 0x03, fd));
        Assert.Equal(save, File.ReadAllBytes(scratch.Combine("Saves", "mc0", "CASTAWAY", "SAVE.DAT")));

        mem.Bytes(Data, save.Length).Clear();
        fd = Call(runtime, mem, 0x02, flags: 0x0001, name: "/CASTAWAY/SAVE.DAT");
        // Asking for 64 bytes returns 7, the file's length.
        Assert.Equal(save.Length, Call(runtime, mem, 0x05, fd, size: 64));
        Assert.Equal(save, mem.Bytes(Data, save.Length).ToArray());
        Call(runtime, mem, 0x03, fd);

        Assert.Equal(1, Call(runtime, mem, 0x0D, name: "/CASTAWAY/*"));
        // The listing returned one entry; its size word sits at Table+16 and its name at Table+32.
        Assert.Equal((uint)save.Length, mem.Read32(Table + 16));
        Assert.Equal("SAVE.DAT", Encoding.ASCII.GetString(mem.Bytes(Table + 32, 8)));
    }

    [Theory]
    [InlineData("")]
    [InlineData("./")]
    public void DeleteThatResolvesToTheCardRootKeepsEverySave(string name)
    {
        using var scratch = new ScratchDirectory();
        using var mem = new GuestMemory();
        using var runtime = new CastawayRuntime(scratch.Combine("DVD"), scratch.Combine("Saves"));
        runtime.SifRpc.BindRpc(mem.Ram, Client, SifRpcRouter.SidMcServ, 0);
        Directory.CreateDirectory(scratch.Combine("Saves", "mc0", "CASTAWAY"));
        File.WriteAllBytes(scratch.Combine("Saves", "mc0", "CASTAWAY", "SAVE.DAT"), [1, 2, 3]);

        // Both names resolve to the card root, so the call fails with -4 and the folder's save
        // survives.
        Assert.Equal(-4, Call(runtime, mem, 0x0F, name: name));
        Assert.True(File.Exists(scratch.Combine("Saves", "mc0", "CASTAWAY", "SAVE.DAT")));
    }
}
