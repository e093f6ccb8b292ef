namespace Castaway.Runtime.Tests;

public sealed class RadioTests
{
    [Fact]
    public void RadioOpensFromTheAudioArchivePlaysOncePoweredOnAndFollowsTheScene()
    {
        using var scratch = new ScratchDirectory();
        string data = Directory.CreateDirectory(scratch.Combine("DVD", "DATA")).FullName;
        // A 64-byte stream header, then two SPU ADPCM blocks (shift 0, filter 0) of loud samples.
        var song = new byte[64 + 32];
        for (int b = 0; b < 2; b++) Array.Fill(song, (byte)0x77, 64 + b * 16 + 2, 14);
        File.WriteAllBytes(Path.Combine(data, "AUDIOSTR.ARC"),
            DiscFiles.AudioDirectory((1, "sfx_splash", new byte[32]), (2, "music_stereo_world1", song)));
        using var runtime = new CastawayRuntime(scratch.Combine("DVD"), scratch.Combine("Saves"));
        short[] Mix()
        {
            var output = new short[16];
            runtime.Audio.StepMixSamples(8, output);
            return output;
        }

        runtime.Audio.OpenRadio(scratch.Combine("DVD"));
        runtime.Audio.RadioScene(game: true, lot: 1, leaving: false);
        runtime.Audio.RadioEvent(0x91F7BDEF); // power on
        Assert.All(Mix(), sample => Assert.InRange(sample, (short)9000, (short)10000));

        // Off the island it goes quiet, back on the same lot it resumes, another lot powers it off.
        runtime.Audio.RadioScene(game: false, lot: 1, leaving: false);
        Assert.All(Mix(), sample => Assert.Equal(0, sample));
        runtime.Audio.RadioScene(game: true, lot: 1, leaving: false);
        Assert.All(Mix(), sample => Assert.InRange(sample, (short)9000, (short)10000));
        runtime.Audio.RadioScene(game: true, lot: 2, leaving: false);
        Assert.All(Mix(), sample => Assert.Equal(0, sample));
    }
}
