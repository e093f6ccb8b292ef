/*
 * Streams disc music as a radio that is mixed into the game's stereo output. The constructor
 * indexes every music_stereo_ stream, takes a station from each name, and scans each stream once
 * for a tune-in cue; after that, one open file stream serves playback. Scene decides whether the
 * radio is active. Event reacts to power, station, next-song and tune ids by calling Start with a
 * track chosen by TrackAfter. Mix counts down the frame timers, then decodes 16-byte ADPCM blocks
 * from a buffered read and adds them to the output.
 */
using System.Buffers.Binary;

namespace Castaway.Runtime;

/// <summary>
/// Continuous island radio. Disc MUSIC_STEREO_* streams are mono SPU
/// ADPCM: a 64-byte header followed by headerless 16-byte blocks.
/// </summary>
internal sealed class IslandRadio : IDisposable
{
    // Minimum number of frames between two next-song requests.
    private const int TuneGuardSamples = 9600;
    /// <summary>
    /// Order used when a delayed tune request fires: Mix advances to the next entry, wrapping from
    /// "all" back to "world".
    /// </summary>
    private static readonly string[] Stations =
        ["world", "reggae", "bigband", "pop", "surf", "all"];
    private readonly FileStream _stream;
    private readonly Song[] _songs;
    /// <summary>
    /// Per song, the byte offset past the header to start from and the two decoder history values
    /// just before that block; a default entry plays from the stream start.
    /// </summary>
    private readonly (int Start, int History1, int History2)[] _cues;
    /// <summary>
    /// The same songs sorted by disc offset, so IsTrackOffset can stop at the first extent that
    /// starts past the offset.
    /// </summary>
    private readonly Song[] _extents;
    private readonly byte[] _buffer = new byte[32 * 512];
    private readonly short[] _block = new short[28];
    private int _song = -1;
    private int _pendingTune, _nextGuard;
    /// <summary>
    /// _blockSample counts 0..56 within the current block; starting at 56 forces a block decode on
    /// the first frame.
    /// </summary>
    private int _lot, _blockSample = 56;
    /// <summary>
    /// _read and _limit index the bytes held in _buffer; _pos and _end are the file positions of
    /// the next unread byte and the end of the song's last whole block.
    /// </summary>
    private int _read, _limit, _history1, _history2;
    private long _pos, _end;
    private bool _game, _powered;
    private string _station = "world";
    private int _sinceStation = 48_000;

    public IslandRadio(string dvd)
    {
        var raw = AssetPacks.AudioDirectory(dvd, "audiostr", out string audiostr);
        // Keeps streams large enough for the header plus two blocks, sorted by name, and takes the
        // station from the name after its 13-character prefix with trailing digits removed, e.g.
        // music_stereo_reggae02 gives reggae.
        _songs = raw.Where(t => t.Name.StartsWith("music_stereo_", StringComparison.OrdinalIgnoreCase) &&
            t.Size >= 96).OrderBy(t => t.Name, StringComparer.Ordinal).Select(t =>
            new Song(t.Id, t.Offset, t.Size, t.Name[13..].TrimEnd("0123456789".ToCharArray()))).ToArray();
        if (_songs.Length == 0) throw new InvalidDataException("No island radio streams on disc.");

        // Scan the start of each stream once at startup for its first
        // loud block; the decoder state just before it is the tune-in cue.
        _extents = _songs.OrderBy(song => song.Offset).ToArray();
        _cues = new (int, int, int)[_songs.Length];
        using (var file = File.OpenRead(audiostr))
        {
            Span<byte> block = stackalloc byte[16];
            Span<short> pcm = stackalloc short[28];
            for (int t = 0; t < _songs.Length; t++)
            {
                var song = _songs[t];
                file.Position = song.Offset + 64L;
                int h1 = 0, h2 = 0;
                // Scans at most 17142 blocks, or fewer if the stream is shorter.
                for (int i = 0, n = Math.Min((song.Length - 64) / 16, 17142);
                    i < n; i++)
                {
                    // Histories are saved before decoding so the cue restores the state the loud
                    // block expects.
                    int before1 = h1, before2 = h2;
                    file.ReadExactly(block);
                    Spu2AudioService.DecodeAdpcmBlock(block, pcm, ref h1, ref h2);
                    bool loud = false;
                    foreach (short sample in pcm)
                        if (Math.Abs(sample) > 128) { loud = true; break; }
                    if (loud)
                    {
                        // A loud block becomes a cue only when it starts past 6000 samples, which
                        // means block 215 or later since 214 * 28 = 5992; earlier or absent
                        // loudness leaves the default cue.
                        if (i * 28 > 6000) _cues[t] = (i * 16, before1, before2);
                        break;
                    }
                }
            }
        }
        _stream = File.OpenRead(audiostr);
    }

    public void Scene(bool game, int lot, bool leaving)
    {
        // Leaving, or moving to another lot while in game, powers the radio off and resets the
        // station to world.
        if (leaving || (game && _lot != 0 && lot != _lot))
        {
            Stop();
            _station = "world";
            _sinceStation = 48_000;
        }
        // _lot keeps its last value when not in game, so returning to the same lot does not stop
        // the radio.
        _game = game && lot > 0;
        if (_game) _lot = lot;
    }

    private void Stop()
    {
        _song = -1;
        _powered = false;
        _pendingTune = _nextGuard = 0;
    }

    private void Start(int song, bool tune = true)
    {
        _song = song;
        _read = _limit = 0;
        _blockSample = 56;
        _history1 = _history2 = 0;
        var s = _songs[song];
        _pos = s.Offset + 64L;
        // Playback ends at the last whole 16-byte block; a trailing partial block is never
        // decoded.
        _end = _pos + ((s.Length - 64) & ~15);
        // Untuned starts, used when one song runs out, play from the first block with zeroed
        // histories.
        if (!tune) return;
        // Start both decoder histories from the measured loud transient.
        var c = _cues[song];
        _pos += c.Start;
        _history1 = c.History1;
        _history2 = c.History2;
    }

    public void Event(uint id)
    {
        if (!_game) return;
        switch (id)
        {
            case 0x91F7BDEF:                             // powers on
                // TrackAfter(-1) begins its search at song 0.
                if (!_powered) { _powered = true; Start(TrackAfter(-1)); }
                break;
            case 0xB5408974:                             // shutdown
                Stop();
                break;
            case 0x254DC236:                             // tune request
                // Accepted only once 24000 frames have passed since a station change and no tune
                // is waiting; Mix completes it after another 24000 frames.
                if (_powered && _sinceStation >= 24_000 && _pendingTune == 0)
                    _pendingTune = 24_000;
                break;
            case 0x9E5C7B4D:                             // next song
                // _nextGuard blocks further next-song requests until Mix has counted down
                // TuneGuardSamples frames.
                if (_powered && _nextGuard == 0)
                { Start(TrackAfter(_song)); _nextGuard = TuneGuardSamples; }
                break;
            default:
                string? station = id switch
                {
                    0x5CEC94B2 => "world",
                    0x57542478 => "all",
                    0x2E929E36 => "surf",
                    0xD2A8CF28 => "bigband",
                    0x759CE2B3 => "pop",
                    0xFD1F51BD => "reggae",
                    _ => null
                };
                if (station == null) return;
                if (station != _station)
                {
                    _station = station;
                    _sinceStation = 0;
                    if (_powered) Start(TrackAfter(_song));
                }
                // Any station event cancels a pending tune, even when the station is unchanged.
                _pendingTune = 0;
                break;
        }
    }

    private int TrackAfter(int current)
    {
        for (int i = 1; i <= _songs.Length; i++)
        {
            // Tries the songs after current in order, wrapping; with 5 songs and current 3 it
            // tries 4, 0, 1, 2, 3.
            int next = (current + i) % _songs.Length;
            if (_station == "all" || _songs[next].Station == _station) return next;
        }
        // Reached only when no song has the selected station.
        return 0;
    }

    /// <summary>
    /// True for every byte inside a disc radio payload.
    /// </summary>
    public bool IsTrackOffset(long offset)
    {
        foreach (var song in _extents)
        {
            // A gap between extents: the offset precedes this song and every later one.
            if (offset < song.Offset) return false;
            if (offset < (long)song.Offset + song.Length) return true;
        }
        return false;
    }

    public void Mix(Span<int> stereo)
    {
        if (!_game) return;
        int frames = stereo.Length / 2;
        // Capped so the counter stays bounded during long play.
        _sinceStation = Math.Min(48_000, _sinceStation + frames);
        _nextGuard = Math.Max(0, _nextGuard - frames);
        if (_powered && _pendingTune > 0)
        {
            _pendingTune = Math.Max(0, _pendingTune - frames);
            if (_pendingTune == 0)
            {
                _station = Stations[(Array.IndexOf(Stations, _station) + 1) % Stations.Length];
                Start(TrackAfter(_song));
            }
        }
        if (!_powered || _song < 0) return;
        try
        {
            for (int frame = 0; frame < frames; frame++)
            {
                // Each 28-sample block fills 56 frames, because every sample is played for two
                // consecutive frames.
                if (_blockSample == 56)
                {
                    if (_read >= _limit)
                    {
                        if (_pos >= _end) Start(TrackAfter(_song), false);
                        // The buffer size and the remaining length are both multiples of 16, so a
                        // 16-byte block never straddles two reads.
                        _limit = (int)Math.Min(_buffer.Length, _end - _pos);
                        _read = 0;
                        _stream.Position = _pos;
                        _stream.ReadExactly(_buffer.AsSpan(0, _limit));
                        _pos += _limit;
                    }
                    Spu2AudioService.DecodeAdpcmBlock(
                        _buffer.AsSpan(_read, 16), _block, ref _history1, ref _history2);
                    _read += 16;
                    _blockSample = 0;
                }
                // Sends the same value to both channels at a third of the decoded level, added to
                // what is already mixed.
                int d = _block[_blockSample++ / 2] / 3;
                stereo[frame * 2] += d;
                stereo[frame * 2 + 1] += d;
            }
        }
        catch (IOException)
        {
            // A failed read powers the radio off instead of propagating.
            Stop();
        }
    }

    public void Dispose() => _stream.Dispose();

    private sealed record Song(uint Id, int Offset, int Length, string Station);
}
