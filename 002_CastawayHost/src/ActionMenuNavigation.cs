/*
 * Lets a Tab press seen while a guest menu updates be replayed as repeated guest calls a few
 * frames later, if the menu has not changed in between. Install wraps the update routine at
 * 0x002C2370. On each entry it records which menu is updating and its row count, runs
 * FinishPending, then runs the original. TryWrap only matches one call site, identified by its
 * return address and argument registers, and stores a pending record of the menu's state.
 * FinishPending checks that record and makes the calls.
 */
using Castaway.Core;

namespace Castaway.Host;

/// <summary>Restricts only the action menu's Tab accelerator to enabled rows or actions.</summary>
internal sealed class ActionMenuNavigation
{
    private uint _updatingMenu;
    private uint _pendingMenu;
    private uint _pendingCount;
    private uint _pendingSelection;
    private uint _pendingGroup;
    private uint _pendingContainer;
    private uint _pendingApt;
    private int _pendingFrame;
    private bool _wrappedThisUpdate;
    private int _seen;
    private int _visible;

    public int Frame { get; set; }
    /// <summary>
    /// Reports zero rows once more than two frames pass without an update hook; e.g. Frame 10 with
    /// _seen 7 gives 0.
    /// </summary>
    public int VisibleRows => Frame - _seen > 2 ? 0 : _visible;

    public unsafe void Install()
    {
        RuntimeDispatcher.RegisterHook(0x002C2370, (ctx, ram) =>
        {
            // The previous menu and flag are saved so that a nested update restores the outer
            // update's state when it ends.
            uint outer = _updatingMenu;
            bool outerWrapped = _wrappedThisUpdate;
            _updatingMenu = ctx->GetU32(MipsReg.A0);
            _wrappedThisUpdate = false;
            _seen = Frame;
            // The row count at +136 counts only while the word at +356 is nonzero.
            _visible = ValidMenu(_updatingMenu) &&
                Ps2Memory.Read32(ctx, ram, _updatingMenu + 356) != 0
                    ? (int)Ps2Memory.Read32(ctx, ram, _updatingMenu + 136) : 0;
            try
            {
                // Any pending replay runs before the original update, so the game processes this
                // update after the extra calls.
                FinishPending(ctx, ram);
                RuntimeDispatcher.Call(0x002C2370, ctx, ram);
            }
            finally
            {
                _updatingMenu = outer;
                _wrappedThisUpdate = outerWrapped;
            }
        });
    }

    public unsafe bool TryWrap(CpuContext* ctx, byte* ram, bool tabPressed)
    {
        uint menu = _updatingMenu;
        if (!tabPressed || !ValidMenu(menu) ||
            ctx->GetU32(31) != 0x002C24DC ||
            ctx->GetU32(5) != 0x004CFC48 ||
            ctx->GetU32(8) != 1 || ctx->GetU32(9) != 0x004CFC58)
            return false;
        // Once the replay has run in this update, later matching checks in the same update return
        // true.
        if (_wrappedThisUpdate) return true;

        uint count = Ps2Memory.Read32(ctx, ram, menu + 136);
        uint compatSelection = Ps2Memory.Read32(ctx, ram, menu + 140);
        uint group = Ps2Memory.Read32(ctx, ram, menu + 336);
        // Accepts 2 to 128 rows, a selection inside the count and a group below 24.
        if (count <= 1 || count > 128 || compatSelection >= count || group >= 24)
            return false;
        // A record from an earlier frame is kept until FinishPending consumes it; a second match
        // in the same frame overwrites it.
        if (_pendingMenu != 0 && _pendingFrame != Frame) return false;

        _pendingMenu = menu;
        _pendingCount = count;
        _pendingSelection = compatSelection;
        _pendingGroup = group;
        _pendingContainer = Ps2Memory.Read32(ctx, ram, menu + 240 + group * 4);
        _pendingApt = ctx->GetU32(MipsReg.A0);
        _pendingFrame = Frame;
        return false;
    }

    private unsafe void FinishPending(CpuContext* ctx, byte* ram)
    {
        // The record is cleared after two frames. It runs only if the gap is 2 or 3, e.g. a record
        // from frame 5 runs at frame 7 or 8, and is dropped otherwise.
        if (_pendingMenu == 0 || Frame - _pendingFrame < 2) return;
        uint menu = _pendingMenu;
        _pendingMenu = 0;
        if (Frame - _pendingFrame > 3 || menu != _updatingMenu || !ValidMenu(menu) ||
            _pendingApt is < 0x100000 or >= RuntimeConstants.Ps2MemorySize ||
            Ps2Memory.Read32(ctx, ram, menu + 356) == 0 ||
            Ps2Memory.Read32(ctx, ram, menu + 136) != _pendingCount ||
            Ps2Memory.Read32(ctx, ram, menu + 140) != _pendingSelection ||
            Ps2Memory.Read32(ctx, ram, menu + 336) != _pendingGroup ||
            Ps2Memory.Read32(ctx, ram, menu + 240 + _pendingGroup * 4) != _pendingContainer)
            return;
        // The context is restored before each call and after the loop, so the caller sees its
        // registers unchanged.
        CpuContext saved = *ctx;
        try
        {
            // Makes count minus one calls, e.g. 4 calls for 5 rows. Each call uses the stored a0
            // and r9 = 0x004CFC60 in place of the 0x004CFC58 that TryWrap matched.
            for (uint remaining = 1; remaining < _pendingCount; remaining++)
            {
                *ctx = saved;
                ctx->SetU32(4, _pendingApt);
                ctx->SetU32(5, 0x004CFC48);
                ctx->SetU32(6, 0);
                ctx->SetU32(7, 0);
                ctx->SetU32(8, 1);
                ctx->SetU32(9, 0x004CFC60);
                RuntimeDispatcher.Call(0x00306610, ctx, ram);
            }
        }
        finally
        {
            *ctx = saved;
        }
        // Set only when every check passed and the calls completed.
        _wrappedThisUpdate = true;
    }

    /// <summary>
    /// Accepts menu addresses from 0x100000 to 0x1FFFE20.
    /// </summary>
    private static bool ValidMenu(uint menu) =>
        menu is >= 0x100000 and <= 0x1FFFE20;
}
