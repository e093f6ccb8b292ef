/*
 * Steers the game's save and load menus toward one storage folder chosen at construction. The
 * constructor picks port 0 or 1 by which save file exists and is newer. A hook on the menu update
 * routine first runs it, then reads the menu's mode and state; when the port or card is still
 * unselected, it writes the preferred choice and issues the select command once per mode and
 * status. Three confirmation hooks then skip the game's confirmation step when the menu already
 * uses that port. They do this by calling the follow-up routines directly and returning to the
 * expected caller.
 */
using Castaway.Core;
using Castaway.Runtime;
using System.Text.Json;

namespace Castaway.Host;

internal sealed class PcSaveProfile
{
    private const uint MenuUpdate = 0x2A7698;
    private const uint MenuCommand = 0x2A7538;
    private const uint SelectCommand = 0x4CBEC0;
    private const uint ConfirmLoad = 0x2C8078;
    private const uint ConfirmOverwrite = 0x2D79B8;
    private const uint ConfirmSave = 0x2D7AF8;
    /// <summary>
    /// Mode values read from menu + 0x128; Unselected is the value meaning no port or card has been
    /// chosen.
    /// </summary>
    private const uint Load = 10;
    private const uint Save = 16;
    private const uint Unselected = 0xff;

    private string _root;
    private readonly int _port;
    private uint _lastMenu;
    /// <summary>
    /// Remembers the last (mode, status) pair a select was issued for, so the same selection is not
    /// forced again on every update.
    /// </summary>
    private (uint Mode, uint Port)? _lastAttempt;
    private int _pickerUpdates;
    private bool _selecting;

    public PcSaveProfile(string root)
    {
        _root = root;
        // The port is fixed here; later save files written to the other port do not change it.
        _port = FindPreferredPort(_root);
    }

    public bool IsSelecting => Volatile.Read(ref _selecting);

    public unsafe void Install()
    {
        RuntimeDispatcher.RegisterHook(MenuUpdate, (ctx, ram) =>
        {
            var menu = ctx->GetU32(MipsReg.A0);
            RuntimeDispatcher.Call(MenuUpdate, ctx, ram);
            // The menu object must span 0x1C0 bytes in guest memory before any of its fields are
            // read.
            if (menu is < 0x100000 or > RuntimeConstants.Ps2MemorySize - 0x1C0)
            {
                return;
            }

            var mode = Ps2Memory.Read32(ctx, ram, menu + 0x128);
            var state = Ps2Memory.Read32(ctx, ram, menu + 0x1a0);
            // A different menu object, or a state outside 1 and 2, clears the attempt record and
            // the update counter.
            if (_lastMenu != menu || state is not (1 or 2))
            {
                _lastAttempt = null;
                _pickerUpdates = 0;
            }
            _lastMenu = menu;

            // Save is always handled; Load only when a save file exists for the preferred port.
            var available = mode == Save || (mode == Load && File.Exists(GameSavePath(_root, _port)));
            if (state is not (1 or 2) || !available)
            {
                Volatile.Write(ref _selecting, false);
                return;
            }

            var port = Ps2Memory.Read32(ctx, ram, menu + 0x11c);
            var card = Ps2Memory.Read32(ctx, ram, menu + 0x120);
            // Status is 0 when no port is chosen, 1 when a port but no card is chosen, and 2 when
            // both are.
            var status = port == Unselected ? 0u : card == Unselected ? 1u : 2u;
            // Status 1 is only taken over when the chosen port is the preferred one, so a player's
            // pick of the other port is left alone.
            var fixableStatus = status == 0 || (status == 1 && (int)port == _port);
            var shouldSelect = fixableStatus && _lastAttempt != (mode, status);
            // IsSelecting reports true for at most the first 120 updates of one picker session.
            Volatile.Write(ref _selecting, shouldSelect && ++_pickerUpdates <= 120);
            // The select command is sent only in state 2 with a non-zero word at +0x148.
            if (!shouldSelect || state != 2 || Ps2Memory.Read32(ctx, ram, menu + 0x148) == 0)
            {
                return;
            }

            _lastAttempt = (mode, status);
            var oldPort = Ps2Memory.Read32(ctx, ram, menu + 0x1bc);
            // Status 0 writes the preferred port; status 1 writes 0.
            Ps2Memory.Write32(ctx, ram, menu + 0x1bc, status == 0 ? (uint)_port : 0u);

            var saved = *ctx;
            try
            {
                ctx->SetU32(MipsReg.A0, menu);
                ctx->SetU32(MipsReg.A1, SelectCommand);
                ctx->SetU32(MipsReg.A2, 0);
                RuntimeDispatcher.Call(MenuCommand, ctx, ram);
            }
            finally
            {
                *ctx = saved;
            }

            // State 0 afterwards counts as success. Otherwise the earlier value at +0x1bc is put
            // back, and because _lastAttempt is already set, the same pair is not retried.
            if (Ps2Memory.Read32(ctx, ram, menu + 0x1a0) == 0)
            {
                Console.WriteLine($"[Castaway] Profile {(mode == Load ? "load" : "save")}: selected {(status == 0 ? "profile storage" : "game")}.");
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, menu + 0x1bc, oldPort);
                Volatile.Write(ref _selecting, false);
            }
        });

        InstallConfirmation(ConfirmLoad, Load, 0x2C7770, shown: 2);
        InstallConfirmation(ConfirmSave, Save, 0x2D6B98, shown: 2);
        InstallConfirmation(ConfirmOverwrite, Save, 0x2D6E44, shown: 8);
    }

    private unsafe void InstallConfirmation(uint address, uint mode, uint returnPc, uint shown)
    {
        RuntimeDispatcher.RegisterHook(address, (ctx, ram) =>
        {
            var menu = ctx->GetU32(MipsReg.A0);
            // Any mismatch runs the original routine: wrong return address, menu out of range,
            // another port, no save file for Load, or a value at +0x134 other than shown.
            if (ctx->GetU32(MipsReg.Ra) != returnPc ||
                menu is not (>= 0x100000 and <= RuntimeConstants.Ps2MemorySize - 0x144) ||
                !UsesSelectedPort(ctx, ram, menu) ||
                (mode == Load && !File.Exists(GameSavePath(_root, _port))) ||
                Ps2Memory.Read32(ctx, ram, menu + 0x134) != shown)
            {
                RuntimeDispatcher.Call(address, ctx, ram);
                return;
            }

            Volatile.Write(ref _selecting, false);

            var saved = *ctx;
            try
            {
                // Runs two routines itself instead of the original: one on menu + 0x88, then
                // either the save routine with A1 = 0, or the values 3 and 1 written into the menu
                // for Load.
                ctx->SetU32(MipsReg.A0, menu + 0x88u);
                RuntimeDispatcher.Call(0x2BB5E0, ctx, ram);
                if (mode == Save)
                {
                    ctx->SetU32(MipsReg.A0, menu);
                    ctx->SetU32(MipsReg.A1, 0);
                    RuntimeDispatcher.Call(0x2D6660, ctx, ram);
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, menu + 0x134, 3);
                    Ps2Memory.Write32(ctx, ram, menu + 0x138, 1);
                }
            }
            finally
            {
                *ctx = saved;
            }

            Console.WriteLine($"[Castaway] Continuing with the selected profile ({(mode == Load ? "load" : "save")}).");
            // Ends the hook through OnReturn at returnPc; the original routine at address is not
            // run on this path.
            RuntimeDispatcher.OnReturn(ctx, returnPc);
        });
    }

    private unsafe bool UsesSelectedPort(CpuContext* ctx, byte* ram, uint menu)
    {
        // Reads a pointer at menu + 0x128 and compares the word at +0x11c of that object with the
        // preferred port.
        var icons = Ps2Memory.Read32(ctx, ram, menu + 0x128);
        return icons is >= 0x100000 and <= RuntimeConstants.Ps2MemorySize - 0x1C0 &&
            (int)Ps2Memory.Read32(ctx, ram, icons + 0x11c) == _port;
    }

    private static string GameSavePath(string root, int port) =>
        Path.Combine(root, $"mc{port}", "BASLUS-21664", "TSC5SV");

    private static int FindPreferredPort(string root)
    {
        var firstPort = GameSavePath(root, 0);
        var secondPort = GameSavePath(root, 1);
        // Port 1 wins only if its file exists and either port 0 has none or port 1 was written
        // later; with neither file present, port 0 is used.
        return File.Exists(secondPort) &&
            (!File.Exists(firstPort) || File.GetLastWriteTimeUtc(secondPort) > File.GetLastWriteTimeUtc(firstPort)) ? 1 : 0;
    }
}
