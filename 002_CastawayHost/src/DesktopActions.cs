/*
 * Turns desktop key edges into quit requests, a keyboard toggle for an on-screen sign, and short
 * synthetic PS2 button sequences. Poll compares inputs with the previous call to find presses and
 * sets the pause and switch flags with Interlocked. Consume takes those flags and returns Start or
 * an L1/R1 sequence, depending on the flow value. Sign feeds in the pointer state over the sign.
 */
using Castaway.Runtime;

namespace Castaway.Host;

/// <summary>Resolves desktop-only requests at their PS2 gameplay transitions.</summary>
internal sealed class DesktopActions
{
    private bool _escape;
    private bool _cycle;
    private bool _quit;
    private bool _tab;
    private bool _confirm;
    private bool _left;
    private bool _over;
    private bool _keyboardSign;
    private int _pausePending;
    private int _switchPending;
    private int _switchStep;
    private int _pauseTicks;

    internal static bool MainMenuSign(uint flow)
    {
        return flow == 1;
    }

    internal bool QuitRequested { get; private set; }
    internal bool SignFocused => _over || _keyboardSign;
    internal bool SignVisible { get; private set; }
    internal bool OwnsConfirm => SignVisible && SignFocused;

    internal void Poll(bool escape, bool cycle, bool quit, bool tab, bool confirm,
        bool allowed, uint flow, bool exitAllowed = true)
    {
        // A quit press counts even when allowed is false.
        if (exitAllowed && quit && !_quit) QuitRequested = true;
        if (allowed)
        {
            if (SignVisible && SignFocused && confirm && !_confirm) QuitRequested = true;
            // Tab toggles keyboard focus on the sign only while the sign is visible.
            if (tab && !_tab && SignVisible) _keyboardSign = !_keyboardSign;
            if (escape && !_escape && flow is 9 or 10 or 26)
                Interlocked.Exchange(ref _pausePending, 1);
            if (cycle && !_cycle && flow is 9 or 10)
                Interlocked.Exchange(ref _switchPending, 1);
        }
        else
        {
            // While input is not allowed, queued pause and switch requests are dropped.
            Interlocked.Exchange(ref _pausePending, 0);
            Interlocked.Exchange(ref _switchPending, 0);
        }
        _escape = escape; _cycle = cycle; _quit = quit; _tab = tab; _confirm = confirm;
    }

    internal void Sign(bool visible, bool inside, bool left)
    {
        if (!visible) _keyboardSign = false;
        // A click counts only on a left-button press while the sign was visible on both the
        // previous and the current call.
        if (visible && SignVisible && inside && left && !_left) QuitRequested = true;
        _over = visible && inside;
        SignVisible = visible; _left = left;
    }

    internal Ps2PadButtons Consume(uint flow, bool allowed)
    {
        bool pause = Interlocked.Exchange(ref _pausePending, 0) != 0;
        bool cycle = Interlocked.Exchange(ref _switchPending, 0) != 0;
        if (!allowed || flow is not (9 or 10)) _switchStep = 0;
        if (!allowed) { _pauseTicks = 0; return default; }

        // A pause cancels any switch sequence and holds Start for the next two calls.
        if (pause && flow is 9 or 10 or 26)
        {
            _switchStep = 0;
            _pauseTicks = 2;
        }
        if (_pauseTicks > 0)
        {
            _pauseTicks--;
            return Ps2PadButtons.Start;
        }

        if (cycle && flow is 9 or 10 && _switchStep == 0) _switchStep = 1;
        if (_switchStep == 0) return default;

        // Steps 1 to 10 produce L1 three times, R1 four times, L1 twice, then none, after which
        // the sequence resets.
        int step = _switchStep++;
        if (step == 10) _switchStep = 0;
        return step is >= 0 and <= 3 or >= 8 and <= 9
            ? Ps2PadButtons.L1 : step is >= 4 and <= 7
                ? Ps2PadButtons.R1 : 0;
    }
}
