namespace Castaway.GsRenderer.Vu1;

/// <summary>
/// Upper-slot opcode selector decoded once per instruction.
/// </summary>
internal enum Vu1UpperOp : byte
{
    /// <summary>No-op.</summary>
    Nop = 0,

    /// <summary>Add with broadcast Ft[bc].</summary>
    AddBc,

    /// <summary>Subtract with broadcast Ft[bc].</summary>
    SubBc,

    /// <summary>Multiply-add with broadcast Ft[bc].</summary>
    MaddBc,

    /// <summary>Multiply-subtract with broadcast Ft[bc].</summary>
    MsubBc,

    /// <summary>Max with broadcast Ft[bc].</summary>
    MaxBc,

    /// <summary>Min with broadcast Ft[bc].</summary>
    MinBc,

    /// <summary>Multiply with broadcast Ft[bc].</summary>
    MulBc,

    /// <summary>Multiply by Q.</summary>
    MulQ,

    /// <summary>Max with I.</summary>
    MaxI,

    /// <summary>Multiply by I.</summary>
    MulI,

    /// <summary>Min with I.</summary>
    MinI,

    /// <summary>Add Q.</summary>
    AddQ,

    /// <summary>Multiply-add with Q.</summary>
    MaddQ,

    /// <summary>Add I.</summary>
    AddI,

    /// <summary>Multiply-add with I.</summary>
    MaddI,

    /// <summary>Subtract Q.</summary>
    SubQ,

    /// <summary>Multiply-subtract with Q.</summary>
    MsubQ,

    /// <summary>Subtract I.</summary>
    SubI,

    /// <summary>Multiply-subtract with I.</summary>
    MsubI,

    /// <summary>Vector add.</summary>
    Add,

    /// <summary>Vector multiply-add.</summary>
    Madd,

    /// <summary>Vector multiply.</summary>
    Mul,

    /// <summary>Vector max.</summary>
    Max,

    /// <summary>Vector subtract.</summary>
    Sub,

    /// <summary>Vector multiply-subtract.</summary>
    Msub,

    /// <summary>Outer product multiply-subtract.</summary>
    Opmsub,

    /// <summary>Vector min.</summary>
    Min,

    /// <summary>Add to accumulator with broadcast Ft[bc].</summary>
    AddABc,

    /// <summary>Subtract to accumulator with broadcast Ft[bc].</summary>
    SubABc,

    /// <summary>Multiply-add to accumulator with broadcast Ft[bc].</summary>
    MaddABc,

    /// <summary>Multiply-subtract to accumulator with broadcast Ft[bc].</summary>
    MsubABc,

    /// <summary>Multiply to accumulator with broadcast Ft[bc].</summary>
    MulABc,

    /// <summary>Integer to float, 0 fraction bits.</summary>
    Itof0,

    /// <summary>Integer to float, 4 fraction bits.</summary>
    Itof4,

    /// <summary>Integer to float, 12 fraction bits.</summary>
    Itof12,

    /// <summary>Integer to float, 15 fraction bits.</summary>
    Itof15,

    /// <summary>Float to integer, 0 fraction bits.</summary>
    Ftoi0,

    /// <summary>Float to integer, 4 fraction bits.</summary>
    Ftoi4,

    /// <summary>Float to integer, 12 fraction bits.</summary>
    Ftoi12,

    /// <summary>Float to integer, 15 fraction bits.</summary>
    Ftoi15,

    /// <summary>Multiply by Q to accumulator.</summary>
    MulAq,

    /// <summary>Absolute value.</summary>
    Abs,

    /// <summary>Multiply by I to accumulator.</summary>
    MulAi,

    /// <summary>Clip judgement.</summary>
    Clip,

    /// <summary>Add Q to accumulator.</summary>
    AddAq,

    /// <summary>Multiply-add with Q to accumulator.</summary>
    MaddAq,

    /// <summary>Add I to accumulator.</summary>
    AddAi,

    /// <summary>Multiply-add with I to accumulator.</summary>
    MaddAi,

    /// <summary>Subtract Q to accumulator.</summary>
    SubAq,

    /// <summary>Multiply-subtract with Q to accumulator.</summary>
    MsubAq,

    /// <summary>Subtract I to accumulator.</summary>
    SubAi,

    /// <summary>Multiply-subtract with I to accumulator.</summary>
    MsubAi,

    /// <summary>Vector add to accumulator.</summary>
    AddA,

    /// <summary>Vector multiply-add to accumulator.</summary>
    MaddA,

    /// <summary>Vector multiply to accumulator.</summary>
    MulA,

    /// <summary>Vector subtract to accumulator.</summary>
    SubA,

    /// <summary>Vector multiply-subtract to accumulator.</summary>
    MsubA,

    /// <summary>Outer product multiply to accumulator.</summary>
    Opmula,

    /// <summary>Unrecognised opcode.</summary>
    Unknown,
}
