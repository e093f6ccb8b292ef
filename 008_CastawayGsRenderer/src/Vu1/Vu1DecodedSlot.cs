namespace Castaway.GsRenderer.Vu1;

/// <summary>
/// One pre-decoded micro-instruction bundle, so the interpreter does not have to re-extract the fields of the two 32-bit words on every execution.
/// </summary>
internal struct Vu1DecodedSlot
{
    /// <summary>Decoded upper-slot opcode selector.</summary>
    public Vu1UpperOp UpperOp;

    /// <summary>Decoded lower-slot opcode selector.</summary>
    public Vu1LowerOp LowerOp;

    /// <summary>Branch opcode kind of the lower slot.</summary>
    public Vu1BranchOp BranchOp;

    /// <summary>Destination VF register.</summary>
    public byte Fd;

    /// <summary>First source VF register.</summary>
    public byte Fs;

    /// <summary>Second source VF register.</summary>
    public byte Ft;

    /// <summary>Destination field mask (xyzw).</summary>
    public byte Dest;

    /// <summary>Broadcast component selector.</summary>
    public byte Bc;

    /// <summary>VI register index It.</summary>
    public byte It;

    /// <summary>VI register index Is.</summary>
    public byte Is;

    /// <summary>VI register index Id.</summary>
    public byte Id;

    /// <summary>Lower-slot destination register index.</summary>
    public byte LowerDest;

    /// <summary>Fs field selector.</summary>
    public byte Fsf;

    /// <summary>Ft field selector.</summary>
    public byte Ftf;

    /// <summary>Signed 11-bit immediate.</summary>
    public short Imm11;

    /// <summary>Unsigned 15-bit immediate.</summary>
    public ushort Uimm15;

    /// <summary>Resolved branch target slot.</summary>
    public ushort BranchTargetSlot;

    /// <summary>24-bit immediate.</summary>
    public uint Imm24;

    /// <summary>LOI float operand.</summary>
    public float LoiFloat;

    /// <summary>Immediate flag of the bundle.</summary>
    public bool IsImm;

    /// <summary>E-bit flag of the bundle.</summary>
    public bool IsE;

    /// <summary>Whether the lower-slot op waits for the Q pipeline.</summary>
    public bool NeedsWaitQ;

    /// <summary>Whether the lower-slot op waits for the P pipeline.</summary>
    public bool NeedsWaitP;
}
