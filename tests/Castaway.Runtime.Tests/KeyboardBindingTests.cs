namespace Castaway.Runtime.Tests;

public sealed class KeyboardBindingTests
{
    [Fact]
    public void PadServiceReadsKeysIniAndDropsABadLine()
    {
        using var scratch = new ScratchDirectory();
        File.WriteAllLines("Keys.ini",
        [
            "Cross = Space, Q",
            "Circle = Space, NoSuchKey", // one bad name voids the whole line
            "Start = Escape",            // Escape is kept for the host and refused
            "Select =",                  // an empty value unbinds
        ]);

        var bindings = new PadService().Bindings;

        Assert.Equal("Space / Q", bindings.Describe("Cross"));
        Assert.Equal("X", bindings.Describe("Circle"));
        Assert.Equal("Enter / KeypadEnter", bindings.Describe("Start"));
        Assert.Equal("—", bindings.Describe("Select"));
    }
}
