namespace Castaway.GsRenderer.Vu1;

/// <summary>
/// Branch opcode kind carried in a decoded slot.
/// </summary>
internal enum Vu1BranchOp : byte
{
    /// <summary>Not a branch.</summary>
    None = 0,

    /// <summary>Unconditional B (always taken).</summary>
    B,

    /// <summary>BAL: link register + unconditional branch.</summary>
    Bal,

    /// <summary>JR: register-indirect jump.</summary>
    Jr,

    /// <summary>JALR: link register + register-indirect jump.</summary>
    Jalr,

    /// <summary>IBEQ: branch if Is == It.</summary>
    Ibeq,

    /// <summary>IBNE: branch if Is != It.</summary>
    Ibne,

    /// <summary>IBLTZ: branch if Is &lt; 0.</summary>
    Ibltz,

    /// <summary>IBGTZ: branch if Is &gt; 0.</summary>
    Ibgtz,

    /// <summary>IBLEZ: branch if Is &lt;= 0.</summary>
    Iblez,

    /// <summary>IBGEZ: branch if Is &gt;= 0.</summary>
    Ibgez,
}
