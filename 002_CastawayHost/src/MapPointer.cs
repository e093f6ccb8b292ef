/*
 * Carries a pointer position into emulated memory while flow is 50. Point packs the latest
 * position into one int, and Apply, given the RAM and a frame count, locates the cursor block by
 * its layout and writes the position into it. The packed value is handed over with Volatile and
 * Interlocked operations, so each position is applied at most once.
 */
namespace Castaway.Host;

using System;
using System.Runtime.CompilerServices;
using System.Threading;

// The map cursor block moves when the user changes maps, so relocate it by its exact layout instead
// of comparing remembered addresses.

sealed class MapPointer
{
    /// <summary>
    /// _pending holds the packed position, or -1 for none. _address is the block's int index, or
    /// -1. _retry is the first frame at which a rescan is allowed.
    /// </summary>
    int _pending = -1, _last = -1, _address = -1, _retry;
    bool _active;

    internal void Point(float x, float y)
    {
        // x and y are fractions of a 640×448 area, with x in the low 10 bits and y above them. For
        // (0.5, 0.5) the value is 320 | 224 << 10.
        int value = Math.Clamp((int)(x * 640f), 20, 620) | (Math.Clamp((int)(y * 448f), 20, 428) << 10);
        if (value != _last)
        {
            _last = value;
            Volatile.Write(ref _pending, value);
        }
    }

    internal unsafe bool Apply(byte* ram, uint flow, int frame)
    {
        // Leaving flow 50 forgets the block and drops any pending position.
        if (flow != 50)
        {
            _active = false;
            _address = -1;
            _retry = 0;
            _last = -1;
            Interlocked.Exchange(ref _pending, -1);
            return false;
        }

        if (!_active)
        {
            _active = true;
            _address = -1;
        }

        // The span covers 8<<20 ints of RAM.
        Span<int> span = new(ram, 8 << 20);
        if (_address < 0 || !Matches(span.Slice(_address, 16)))
        {
            _address = -1;
            // After a failed lookup, the next scan waits 45 frames.
            if (frame < _retry)
            {
                return false;
            }

            _retry = frame + 45;
            // The scan starts at int index 6<<18 and jumps between occurrences of 620, the block's
            // third value, so each candidate block starts two ints earlier. A second match makes
            // the location ambiguous, and the block is abandoned until the next retry.
            for (int i = 6 << 18; i < span.Length - 16; i++)
            {
                int match = span[i..^16].IndexOf(620);
                if (match < 0)
                {
                    break;
                }

                i += match;
                if (Matches(span.Slice(i - 2, 16)))
                {
                    if (_address >= 0)
                    {
                        _address = -1;
                        return false;
                    }

                    _address = i - 2;
                }
            }
        }

        if (_address < 0)
        {
            return false;
        }

        // Exchanging with -1 consumes the position so it is written only once. The float copies at
        // 10 and 11 are updated along with the ints, so the block still passes Matches.
        int value = Interlocked.Exchange(ref _pending, -1);
        if (value >= 0)
        {
            int x = value & 1023, y = value >> 10;
            Span<int> block = span.Slice(_address, 16);
            block[5] = x;
            block[6] = y;
            block[10] = BitConverter.SingleToInt32Bits(x);
            block[11] = BitConverter.SingleToInt32Bits(y);
        }

        return true;
    }

    /// <summary>
    /// Checks the layout: 8, 20, 620, 20 and 428 at indices 0..4, which match Point's clamp bounds;
    /// ints at 5 and 6 within those bounds; floats at 10 and 11 within 2 of them; and 1 and 0.1f at
    /// 12 and 15.
    /// </summary>
    static bool Matches(Span<int> c)
    {
        float xf = BitConverter.Int32BitsToSingle(c[10]), yf = BitConverter.Int32BitsToSingle(c[11]);
        return c[0] is 8 && c[1] is 20 && c[2] is 620 && c[3] is 20 && c[4] is 428 && c[5] is >= 20 and <= 620 &&
            c[6] is >= 20 and <= 428 && Math.Abs(xf - c[5]) <= 2 && Math.Abs(yf - c[6]) <= 2 && c[12] is 1 &&
            c[15] == BitConverter.SingleToInt32Bits(0.1f);
    }
}
