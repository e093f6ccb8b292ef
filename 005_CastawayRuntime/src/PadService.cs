/*
 * Emulates the guest's pad service by writing controller state into guest RAM. HandleRpc handles
 * open and close commands from the guest, and an open records the pad area address and seeds both
 * of its 128-byte slots. Each host frame, UpdateFromSilkInput turns Silk.NET gamepad and keyboard
 * input into port 0's state and latches the pressed buttons. StepFrame then advances the shared
 * frame counter and rewrites one slot of every open area, alternating slots by the counter's
 * parity. Only ports 0 and 1 keep state, and any other port number is clamped onto them.
 */
using System.Buffers.Binary;
using Castaway.Core;
using Silk.NET.Input;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Castaway.Runtime;

public sealed class PadService
{
    public const int SlotByteSize = 128;
    public const int RingBufferByteSize = 256;
    /// <summary>
    /// Loads Keys.ini when it exists, and also when Teclas.ini is absent; Teclas.ini is loaded only
    /// when it is the sole file present.
    /// </summary>
    public KeyboardBindings Bindings { get; set; }
        = KeyboardBindings.Load(File.Exists("Keys.ini") || !File.Exists("Teclas.ini") ? "Keys.ini" : "Teclas.ini");

    /// <summary>
    /// Lists every button except None, paired with its enum name, which serves as the binding key
    /// passed to Bindings.IsPressed.
    /// </summary>
    private static readonly (Ps2PadButtons Button, string Key)[] KeyboardButtons = Enum.GetValues<Ps2PadButtons>()
        .Where(button => button != Ps2PadButtons.None)
        .Select(button => (button, button.ToString()))
        .ToArray();

    /// <summary>
    /// Maps each opened (port, slot) pair to its guest pad area address; reopening the same pair
    /// replaces the stored address.
    /// </summary>
    private readonly Dictionary<(int Port, int Slot), uint> _openedPadAreas = new();
    private readonly DualShock2State[] _portStates = [DualShock2State.Neutral, DualShock2State.Neutral];
    /// <summary>
    /// Buttons seen pressed since the last StepFrame, one entry per port, so a press that starts
    /// and ends between two frames still reaches the guest once.
    /// </summary>
    private readonly Ps2PadButtons[] _latchedButtons = new Ps2PadButtons[2];
    /// <summary>
    /// Starts at 1 and is shared by the seed writes in OpenPort and by StepFrame, so its parity
    /// decides which slot is written next.
    /// </summary>
    private uint _frameCounter = 1;
    /// <summary>
    /// Holds the last port 0 button set that was logged, so StepFrame logs only when the set
    /// changes.
    /// </summary>
    private Ps2PadButtons _lastLoggedButtons;
    /// <summary>
    /// Caps the logging of unhandled RPC commands at 30 lines.
    /// </summary>
    private int _rpcDefaultLogCount;

    public bool LastInputWasGamepad { get; private set; } = false;
    public volatile bool SprintHeld = false;
    public volatile bool TabPressed = false;

    /// <summary>Signals that the mouse moved, which takes priority over the gamepad for right-stick input.</summary>
    public void MouseActivity() => LastInputWasGamepad = false;

    /// <summary>
    /// Any port above 1 reads port 1, and any negative port reads port 0.
    /// </summary>
    public DualShock2State GetPortState(int port = 0) => _portStates[Math.Clamp(port, 0, 1)];

    public void SetPortState(int port, DualShock2State state)
    {
        var i = Math.Clamp(port, 0, 1);
        _portStates[i] = state;
        // ORs into the latch instead of replacing it, so buttons set here survive until the next
        // StepFrame even if a later call clears them.
        _latchedButtons[i] |= state.PressedButtons;
    }

    public bool TryGetPadArea(int port, int slot, out uint padAreaAddr)
        => _openedPadAreas.TryGetValue((port, slot), out padAreaAddr);

    /// <summary>
    /// The address is stored as the guest sent it; WriteSlot masks it and skips writing if a slot
    /// would end past 32 MB.
    /// </summary>
    public unsafe void OpenPort(int port, int slot, uint padAreaGuestAddr, byte* ram)
    {
        _openedPadAreas[(port, slot)] = padAreaGuestAddr;
        // Seed both halves so any consumer that reads before the first tick sees a connected, idle pad.
        WriteSlot(ram, padAreaGuestAddr, 0, _portStates[Math.Clamp(port, 0, 1)], _frameCounter++);
        WriteSlot(ram, padAreaGuestAddr, 1, _portStates[Math.Clamp(port, 0, 1)], _frameCounter++);
    }

    /// <summary>
    /// Removing a pair that was never opened has no effect.
    /// </summary>
    public void ClosePort(int port, int slot) => _openedPadAreas.Remove((port, slot));

    /// <summary>
    /// Builds a fresh state for port 0 only; when inputContext is null the stored port state is
    /// left as it was. When pollKeyboard is false, only the four direction bindings are read and
    /// Tab and keyboard stick movement are ignored.
    /// </summary>
    public unsafe void UpdateFromSilkInput(IInputContext? inputContext, byte* ram, bool pollKeyboard = true)
    {
        // Cleared on every call, so it stays true only for a frame in which Tab is held and the
        // keyboard is polled.
        TabPressed = false;
        if (inputContext is not null)
        {
            var state = DualShock2State.Neutral;

            // Only the first gamepad is read, and only when it reports being connected.
            if (inputContext.Gamepads.Count > 0 && inputContext.Gamepads[0].IsConnected)
            {
                var gamepad = inputContext.Gamepads[0];
                foreach (var button in gamepad.Buttons)
                {
                    if (!button.Pressed)
                        continue;
                    state.PressedButtons |= button.Name switch
                    {
                        ButtonName.A => Ps2PadButtons.Cross,
                        ButtonName.B => Ps2PadButtons.Circle,
                        ButtonName.X => Ps2PadButtons.Square,
                        ButtonName.Y => Ps2PadButtons.Triangle,
                        ButtonName.LeftBumper => Ps2PadButtons.L1,
                        ButtonName.RightBumper => Ps2PadButtons.R1,
                        ButtonName.Back => Ps2PadButtons.Select,
                        ButtonName.Start => Ps2PadButtons.Start,
                        ButtonName.LeftStick => Ps2PadButtons.L3,
                        ButtonName.RightStick => Ps2PadButtons.R3,
                        ButtonName.DPadUp => Ps2PadButtons.Up,
                        ButtonName.DPadDown => Ps2PadButtons.Down,
                        ButtonName.DPadLeft => Ps2PadButtons.Left,
                        ButtonName.DPadRight => Ps2PadButtons.Right,
                        _ => Ps2PadButtons.None
                    };
                }

                if (gamepad.Thumbsticks.Count > 0)
                {
                    state.LeftStickX = FloatAxisToByte(gamepad.Thumbsticks[0].X);
                    state.LeftStickY = FloatAxisToByte(gamepad.Thumbsticks[0].Y);
                }
                if (gamepad.Thumbsticks.Count > 1)
                {
                    state.RightStickX = FloatAxisToByte(gamepad.Thumbsticks[1].X);
                    state.RightStickY = FloatAxisToByte(gamepad.Thumbsticks[1].Y);
                }
                if (gamepad.Triggers.Count > 0)
                {
                    // A trigger counts as the digital L2 or R2 press once it passes a quarter of
                    // its travel.
                    if (gamepad.Triggers[0].Position > 0.25f)
                        state.PressedButtons |= Ps2PadButtons.L2;
                }
                if (gamepad.Triggers.Count > 1)
                {
                    if (gamepad.Triggers[1].Position > 0.25f)
                        state.PressedButtons |= Ps2PadButtons.R2;
                }
            }

            // Stick activity counts only beyond 32 steps from centre 128, so a resting stick near
            // 130 does not claim gamepad mode. This test runs before the keyboard is merged in.
            if (state.PressedButtons != Ps2PadButtons.None ||
                Math.Abs((int)state.LeftStickX - 128) > 32 || Math.Abs((int)state.LeftStickY - 128) > 32 ||
                Math.Abs((int)state.RightStickX - 128) > 32 || Math.Abs((int)state.RightStickY - 128) > 32)
            {
                LastInputWasGamepad = true;
            }

            if (inputContext.Keyboards.Count > 0)
            {
                var keyboard = inputContext.Keyboards[0];
                foreach (var (button, keyConfigName) in KeyboardButtons)
                {
                    // With keyboard polling off, every binding except Up, Right, Down and Left is
                    // skipped.
                    if (!pollKeyboard && button is not (Ps2PadButtons.Up or Ps2PadButtons.Right or Ps2PadButtons.Down or Ps2PadButtons.Left))
                        continue;
                    if (Bindings.IsPressed(keyboard, keyConfigName))
                    {
                        state.PressedButtons |= button;
                        LastInputWasGamepad = false;
                    }
                }

                // Tab is also reported as the Up button.
                TabPressed = pollKeyboard && keyboard.IsKeyPressed(Key.Tab);
                if (TabPressed)
                {
                    state.PressedButtons |= Ps2PadButtons.Up;
                    LastInputWasGamepad = false;
                }

                // Opposite keys cancel out: with MoveRight and MoveLeft both held, kx is 0 and the
                // left stick keeps its gamepad value.
                var kx = (Bindings.IsPressed(keyboard, "MoveRight") ? 1f : 0f) - (Bindings.IsPressed(keyboard, "MoveLeft") ? 1f : 0f);
                var ky = (Bindings.IsPressed(keyboard, "MoveDown") ? 1f : 0f) - (Bindings.IsPressed(keyboard, "MoveUp") ? 1f : 0f);
                if (pollKeyboard)
                {
                    if (kx != 0 || ky != 0)
                        LastInputWasGamepad = false;
                    // A held key drives the axis fully: kx = 1 gives 255 and kx = -1 gives 0,
                    // overriding the gamepad stick on that axis.
                    if (kx != 0) state.LeftStickX = FloatAxisToByte(kx);
                    if (ky != 0) state.LeftStickY = FloatAxisToByte(ky);
                }
            }

            // Replaces port 0's state outright, while the latch keeps earlier presses until
            // StepFrame.
            _portStates[0] = state;
            _latchedButtons[0] |= state.PressedButtons;
        }
    }

    /// <summary>
    /// Each call writes into the slot the guest is not expected to be reading: frame 2 writes slot
    /// 0 and frame 3 writes slot 1. If no pad area is open, the latches are not cleared and keep
    /// collecting presses.
    /// </summary>
    public unsafe void StepFrame(byte* ram, float mouseX = 0, float mouseY = 0, Ps2PadButtons mouseButtons = Ps2PadButtons.None)
    {
        var frameCount = ++_frameCounter;
        var half = (int)(frameCount & 1);
        // Mouse input applies to the first (keyboard-active) port only, consistent with the
        // current single-window-input model. Mouse axis replaces the gamepad right stick when
        // mouse movement is present; otherwise gamepad right stick is kept.
        foreach (var ((port, _), padArea) in _openedPadAreas)
        {
            var p = Math.Clamp(port, 0, 1);
            var state = _portStates[p];

            if (p == 0)
            {
                // A zero mouse delta keeps the gamepad's right stick value; a nonzero delta is
                // mapped like a stick axis, so 1.0 gives 255.
                if (mouseX != 0) state.RightStickX = FloatAxisToByte(mouseX);
                if (mouseY != 0) state.RightStickY = FloatAxisToByte(mouseY);
                state.PressedButtons |= mouseButtons;
            }

            // Merges and then clears the latch, so a tapped button appears in exactly one written
            // frame.
            state.PressedButtons |= _latchedButtons[p];
            _latchedButtons[p] = Ps2PadButtons.None;
            if (p == 0 && state.PressedButtons != _lastLoggedButtons)
            {
                _lastLoggedButtons = state.PressedButtons;
                Console.Error.WriteLine($"[PAD INPUT] frame={frameCount} Buttons={state.PressedButtons} (0x{(ushort)state.PressedButtons:X4})");
            }

            WriteSlot(ram, padArea, half, state, frameCount);
        }
    }

    /// <summary>
    /// Gives a span of at least 32 bytes that never extends past the 32 MB RAM end. For example,
    /// size 8 gives 32, and at 0x01FFFFF0 a size of 100 gives 16.
    /// </summary>
    private static int GuestSpanLength(uint guestAddr, int size)
        => (int)Math.Min((ulong)Math.Max(32, size), 0x02000000UL - guestAddr);

    /// <summary>
    /// Maps -1..1 onto 0..255 with rounding: -1 gives 0, 0 gives 128 (127.5 rounds to even), 0.5
    /// gives 191 and 1 gives 255. Inputs outside the range are clamped first.
    /// </summary>
    private static byte FloatAxisToByte(float axis)
        => (byte)Math.Clamp((int)MathF.Round((Math.Clamp(axis, -1f, 1f) + 1f) * 127.5f), 0, 255);

    /// <summary>
    /// Zeroes the whole 128-byte slot and then fills it, so fields from a previous write never leak
    /// into the new one.
    /// </summary>
    public static unsafe void WriteSlot(byte* ram, uint padAreaGuestAddr, int slotIndex, DualShock2State state, uint frameCount)
    {
        // Slot 1 starts 128 bytes after slot 0, and the sum is masked with CpuContext.RamMask.
        var slotGuestAddr = (padAreaGuestAddr + (uint)(slotIndex * SlotByteSize)) & CpuContext.RamMask;
        // Guarantee the slot is wholly within EE RAM; a malformed padAreaAddr near the end could
        // otherwise run past 32 MB. Skip the undersized tail itself as well as any crossing region.
        if ((ulong)slotGuestAddr + SlotByteSize > 0x02000000UL)
            return;

        var destination = new Span<byte>(ram + slotGuestAddr, SlotByteSize);
        destination.Clear();

        // Buttons are stored active-low: a pressed bit becomes 0. For example, if only a button
        // with value 0x0010 is held, pressedState is 0xFFEF, giving a low byte of 0xEF and a high
        // byte of 0xFF.
        var pressedState = (ushort)~(ushort)state.PressedButtons;
        var buttonsLo = (byte)(pressedState & 0xFF);
        var buttonsHi = (byte)((pressedState >> 8) & 0xFF);

        destination[0] = 0x00;
        destination[1] = 0x79;
        destination[2] = buttonsLo;
        destination[3] = buttonsHi;
        destination[4] = state.RightStickX;
        destination[5] = state.RightStickY;
        destination[6] = state.LeftStickX;
        destination[7] = state.LeftStickY;

        // Bytes 8 to 19 hold one pressure byte per button, either full (0xFF) or none (0x00), with
        // no values in between.
        destination[8] = state.PressedButtons.HasFlag(Ps2PadButtons.Right) ? (byte)0xFF : (byte)0x00;
        destination[9] = state.PressedButtons.HasFlag(Ps2PadButtons.Left) ? (byte)0xFF : (byte)0x00;
        destination[10] = state.PressedButtons.HasFlag(Ps2PadButtons.Up) ? (byte)0xFF : (byte)0x00;
        destination[11] = state.PressedButtons.HasFlag(Ps2PadButtons.Down) ? (byte)0xFF : (byte)0x00;
        destination[12] = state.PressedButtons.HasFlag(Ps2PadButtons.Triangle) ? (byte)0xFF : (byte)0x00;
        destination[13] = state.PressedButtons.HasFlag(Ps2PadButtons.Circle) ? (byte)0xFF : (byte)0x00;
        destination[14] = state.PressedButtons.HasFlag(Ps2PadButtons.Cross) ? (byte)0xFF : (byte)0x00;
        destination[15] = state.PressedButtons.HasFlag(Ps2PadButtons.Square) ? (byte)0xFF : (byte)0x00;
        destination[16] = state.PressedButtons.HasFlag(Ps2PadButtons.L1) ? (byte)0xFF : (byte)0x00;
        destination[17] = state.PressedButtons.HasFlag(Ps2PadButtons.R1) ? (byte)0xFF : (byte)0x00;
        destination[18] = state.PressedButtons.HasFlag(Ps2PadButtons.L2) ? (byte)0xFF : (byte)0x00;
        destination[19] = state.PressedButtons.HasFlag(Ps2PadButtons.R2) ? (byte)0xFF : (byte)0x00;

        destination[48] = 0x01;
        destination[49] = 0x02;
        destination[50] = 0x00;
        destination[51] = 0x00;
        destination[52] = 0x01;
        destination[53] = 0x01;
        destination[54] = 0x01;
        destination[55] = 0x14;

        BinaryPrimitives.WriteUInt16LittleEndian(destination[64..66], 4);
        BinaryPrimitives.WriteUInt16LittleEndian(destination[66..68], 7);
        BinaryPrimitives.WriteUInt16LittleEndian(destination[80..82], 4);
        BinaryPrimitives.WriteUInt16LittleEndian(destination[82..84], 7);
        // Stamps the frame counter into the slot, so each rewrite of a slot carries a new number.
        BinaryPrimitives.WriteUInt32LittleEndian(destination[88..92], frameCount);
        BinaryPrimitives.WriteInt32LittleEndian(destination[96..100], 32);
        destination[100] = 0x02;
        destination[101] = 0x79;
        destination[104] = 0x01;
        destination[105] = 0x02;
        destination[106] = 0x02;
        destination[112] = 0x06; // identifier
        destination[113] = 0x00; // _padding
        destination[114] = 0x01; // mainmode: 0 = digital only; 1 = analog
    }

    /// <summary>
    /// Always returns 0; results reach the guest only through the reply buffer. Null or
    /// out-of-range buffers return at once and write nothing.
    /// </summary>
    public unsafe int HandleRpc(uint sid, uint rpcNum, byte* ram, uint sendBufAddr, int sendSize, uint recvBufAddr, int recvSize)
    {
        var sendGuestAddr = sendBufAddr & CpuContext.RamMask;
        var recvGuestAddr = recvBufAddr & CpuContext.RamMask;
        // The null check looks at the raw addresses, so a buffer whose address masks to 0 is still
        // served.
        if (sendBufAddr == 0 || recvBufAddr == 0)
            return 0;
        // Both buffers must hold at least the 32-byte command block inside EE RAM.
        if ((ulong)sendGuestAddr + 32 > 0x02000000UL || (ulong)recvGuestAddr + 32 > 0x02000000UL)
            return 0;

        // Both spans are at least 32 bytes long after the bounds check above, so the fixed offsets
        // up to 24 used below stay in range.
        var request = new Span<byte>(ram + sendGuestAddr, GuestSpanLength(sendGuestAddr, sendSize));
        var reply = new Span<byte>(ram + recvGuestAddr, GuestSpanLength(recvGuestAddr, recvSize));
        var command = BinaryPrimitives.ReadUInt32LittleEndian(request[..4]);

        switch (command)
        {
            // Both codes are handled as a port open: port at offset 4, slot at 8 and pad area
            // address at 16, with the address echoed back at offset 20.
            case 0x01:
            case 0x80000100:
            {
                var port = BinaryPrimitives.ReadInt32LittleEndian(request[4..8]);
                var slot = BinaryPrimitives.ReadInt32LittleEndian(request[8..12]);
                var padAreaAddr = BinaryPrimitives.ReadUInt32LittleEndian(request[16..20]);
                Console.WriteLine($"[PadService] PortOpen: port={port} slot={slot} padArea=0x{padAreaAddr:X8}");
                OpenPort(port, slot, padAreaAddr, ram);
                BinaryPrimitives.WriteInt32LittleEndian(reply[0..4], 1);
                BinaryPrimitives.WriteInt32LittleEndian(reply[12..16], 1);
                BinaryPrimitives.WriteUInt32LittleEndian(reply[20..24], padAreaAddr);
                break;
            }
            // Replies with 1024 at offsets 0 and 12 without reading the request.
            case 0x12:
            {
                BinaryPrimitives.WriteInt32LittleEndian(reply[0..4], 1024);
                BinaryPrimitives.WriteInt32LittleEndian(reply[12..16], 1024);
                break;
            }
            // Closing removes only the mapping; the pad area bytes already written in guest RAM
            // are left in place.
            case 0x03:
            {
                var port = BinaryPrimitives.ReadInt32LittleEndian(request[4..8]);
                var slot = BinaryPrimitives.ReadInt32LittleEndian(request[8..12]);
                Console.WriteLine($"[PadService] PortClose: port={port} slot={slot}");
                ClosePort(port, slot);
                BinaryPrimitives.WriteInt32LittleEndian(reply[12..16], 1);
                BinaryPrimitives.WriteInt32LittleEndian(reply[20..24], 1);
                break;
            }
            default:
            {
                // Command 8 is never logged, so the 30-line cap is spent only on other commands;
                // every unmatched command still gets a reply of 1 at offsets 0, 12 and 20.
                if (_rpcDefaultLogCount < 30 && command != 8)
                {
                    _rpcDefaultLogCount++;
                    var dPort = BinaryPrimitives.ReadInt32LittleEndian(request[4..8]);
                    var dSlot = BinaryPrimitives.ReadInt32LittleEndian(request[8..12]);
                    Console.WriteLine($"[PadService] RPC cmd=0x{command:X2} port={dPort} slot={dSlot}");
                }
                BinaryPrimitives.WriteInt32LittleEndian(reply[0..4], 1);
                BinaryPrimitives.WriteInt32LittleEndian(reply[12..16], 1);
                BinaryPrimitives.WriteInt32LittleEndian(reply[20..24], 1);
                break;
            }
        }

        return 0;
    }
}
