/*
 * Named constants for DMA channel numbers, DMA source tag identifiers, pad button bits and thread
 * states.
 */
using System;

namespace Castaway.Runtime;

public enum DmaChannelId
{
    Vif0 = 0x000,
    Vif1 = 0x001,
    Gif = 0x002,
    FromIpu = 0x003,
    ToIpu = 0x004,
    Sif0 = 0x005,
    Sif1 = 0x006,
    Sif2 = 0x007,
    FromSpr = 0x008,
    ToSpr = 0x009,
}

public enum DmaSourceTagId
{
    Refe = 0x000,
    Cnt = 0x001,
    Next = 0x002,
    Ref = 0x003,
    Refs = 0x004,
    Call = 0x005,
    Ret = 0x006,
    End = 0x007,
}

/// <summary>
/// Each button is one bit of a 16-bit mask, so several pressed buttons combine with bitwise OR.
/// </summary>
[Flags]
public enum Ps2PadButtons : ushort
{
    None = 0,
    Select = 1 << 0,
    L3 = 1 << 1,
    R3 = 1 << 2,
    Start = 1 << 3,
    Up = 1 << 4,
    Right = 1 << 5,
    Down = 1 << 6,
    Left = 1 << 7,
    L2 = 1 << 8,
    R2 = 1 << 9,
    L1 = 1 << 10,
    R1 = 1 << 11,
    Triangle = 1 << 12,
    Circle = 1 << 13,
    Cross = 1 << 14,
    Square = 1 << 15
}

public enum Ps2ThreadStatus
{
    Run = 0x001,
    Ready = 0x002,
    Wait = 0x004,
    Suspend = 0x008,
    /// <summary>
    /// The value equals Wait combined with Suspend, 0x004 | 0x008.
    /// </summary>
    WaitSuspend = 0x00C,
    Dormant = 0x010
}
