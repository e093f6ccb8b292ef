namespace Castaway.Runtime.Tests;

// Needs Debian's libopenal1; with no sound device CI sets ALSOFT_DRIVERS=null.
public sealed class AudioOutputTests
{
    [Fact]
    public void OpenAlOutputStartsWithTheRuntime()
    {
        using var scratch = new ScratchDirectory();
        using var runtime = new CastawayRuntime(scratch.Combine("DVD"), scratch.Combine("Saves"), initOpenAl: true);

        Assert.True(runtime.Audio.IsOpenAlInitialized);
    }
}
