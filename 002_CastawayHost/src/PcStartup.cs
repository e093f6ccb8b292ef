/*
 * Skips the game's opening sequence by tapping Cross until the main menu is reached, or until 45
 * seconds pass. Each Update reads the flow state, tracks how long the movie has been idle in state
 * 1, and marks startup complete once the menu is detected. After that it returns no buttons.
 */
using Castaway.Core;
using Castaway.Runtime;
using System.Diagnostics;

namespace Castaway.Host;

internal sealed class PcStartup
{
    private const uint FlowState = 0x492908;
    private const uint MovieController = 0x492904;
    private const uint Splash = 0x511318;

    /// <summary>
    /// The 45-second limit counts from construction.
    /// </summary>
    private readonly long _started = Stopwatch.GetTimestamp();
    private int _menuFrames;
    private int _idleMovieFrames;
    private bool _sawIntroMovie;
    private bool _complete;

    public bool IsLoading => !Volatile.Read(ref _complete);

    public unsafe Ps2PadButtons Update(CpuContext* ctx, byte* ram, int frame)
    {
        if (!IsLoading)
        {
            return 0;
        }

        var state = Ps2Memory.Read32(ctx, ram, FlowState);
        var movieActive = IsMovieActive(ctx, ram);
        if (state == 1)
        {
            _menuFrames++;
            _sawIntroMovie |= movieActive;
            _idleMovieFrames = movieActive ? 0 : _idleMovieFrames + 1;
        }
        // State 33 counts as the menu at once. In state 1, the menu needs 20 straight frames with
        // no movie, after either an intro movie was seen or 120 state-1 frames passed.
        var mainMenu = state == 33 || (state == 1 && _idleMovieFrames >= 20 && (_sawIntroMovie || _menuFrames >= 120));
        if (mainMenu || Stopwatch.GetElapsedTime(_started) > TimeSpan.FromSeconds(45))
        {
            Volatile.Write(ref _complete, true);
            Console.WriteLine(mainMenu ? "[Castaway] Startup finished at the main menu." :
                "[Castaway] Startup wait timed out. Returning control to the player.");
            return 0;
        }

        if (state == 0)
        {
            var splash = Ps2Memory.Read32(ctx, ram, Splash);
            // In state 0, writes the float 4.0 to +0x34 of the splash object when its +0x0c word
            // is non-zero.
            if (ValidRam(splash, 56) && Ps2Memory.Read32(ctx, ram, splash + 0x0c) != 0)
            {
                Ps2Memory.Write32(ctx, ram, splash + 0x34, BitConverter.SingleToUInt32Bits(4f));
            }
        }

        // Cross is pressed only in state 0 or while a movie plays in state 1, and only on frames
        // whose low three bits are 0–2: held 3 frames, released 5.
        return state != 0 && !(state == 1 && movieActive) ||
            (frame & 7) >= 3 ? 0 : Ps2PadButtons.Cross;
    }

    internal static unsafe bool IsMovieActive(CpuContext* ctx, byte* ram)
    {
        var controller = Ps2Memory.Read32(ctx, ram, MovieController);
        if (!ValidRam(controller, 0x88))
        {
            return false;
        }

        var binary = Ps2Memory.Read32(ctx, ram, controller + 0x3c);
        // A movie counts as active when the controller's +0x84 word is non-zero, or when the
        // object at +0x3c starts with a non-zero word.
        return Ps2Memory.Read32(ctx, ram, controller + 0x84) != 0 ||
            (ValidRam(binary, 4) && Ps2Memory.Read32(ctx, ram, binary) != 0);
    }

    private static bool ValidRam(uint address, uint size) =>
        address >= 0x100000 && address <= RuntimeConstants.Ps2MemorySize - size;
}
