/*
 * Holds one snapshot of pad input: the pressed buttons plus four analog stick axes, where Neutral
 * centres every axis at 128 and presses nothing.
 */
namespace Castaway.Runtime;

public struct DualShock2State
{
    public Ps2PadButtons PressedButtons;
    public byte LeftStickX;
    public byte LeftStickY;
    public byte RightStickX;
    public byte RightStickY;

    public static DualShock2State Neutral => new()
    {
        PressedButtons = Ps2PadButtons.None,
        LeftStickX = 128,
        LeftStickY = 128,
        RightStickX = 128,
        RightStickY = 128
    };
}
