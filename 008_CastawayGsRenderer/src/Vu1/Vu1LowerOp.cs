namespace Castaway.GsRenderer.Vu1;

/// <summary>
/// Lower-slot opcode selector decoded once per instruction.
/// </summary>
internal enum Vu1LowerOp : byte
{
    /// <summary>No-op; any pre-decoded field is ignored.</summary>
    Nop = 0,

    /// <summary>Load quadword from memory into VF.</summary>
    Lq,

    /// <summary>Store quadword from VF to memory.</summary>
    Sq,

    /// <summary>Integer load.</summary>
    Ilw,

    /// <summary>Integer store.</summary>
    Isw,

    /// <summary>Integer add unsigned immediate.</summary>
    Iaddiu,

    /// <summary>Integer subtract unsigned immediate.</summary>
    Isubiu,

    /// <summary>Clip flag equal.</summary>
    Fceq,

    /// <summary>Clip flag set.</summary>
    Fcset,

    /// <summary>Clip flag and.</summary>
    Fcand,

    /// <summary>Clip flag or.</summary>
    Fcor,

    /// <summary>Status flag set.</summary>
    Fsset,

    /// <summary>Status flag and.</summary>
    Fsand,

    /// <summary>Status flag or.</summary>
    Fsor,

    /// <summary>MAC flag equal.</summary>
    Fmeq,

    /// <summary>MAC flag and.</summary>
    Fmand,

    /// <summary>MAC flag or.</summary>
    Fmor,

    /// <summary>Clip flag get.</summary>
    Fcget,

    /// <summary>Integer add.</summary>
    Iadd,

    /// <summary>Integer subtract.</summary>
    Isub,

    /// <summary>Integer add immediate.</summary>
    Iaddi,

    /// <summary>Integer AND.</summary>
    Iand,

    /// <summary>Integer OR.</summary>
    Ior,

    /// <summary>VFx4 move.</summary>
    Move,

    /// <summary>VFx4 rotate move.</summary>
    Mr32,

    /// <summary>Load quadword with post-increment.</summary>
    Lqi,

    /// <summary>Store quadword with post-increment.</summary>
    Sqi,

    /// <summary>Load quadword with pre-decrement base.</summary>
    Lqd,

    /// <summary>Store quadword with pre-decrement base.</summary>
    Sqd,

    /// <summary>Divide into Q.</summary>
    Div,

    /// <summary>Square root into Q.</summary>
    Sqrt,

    /// <summary>Reciprocal square root into Q.</summary>
    Rsqrt,

    /// <summary>Wait for Q pipeline.</summary>
    WaitQ,

    /// <summary>Move float to integer register.</summary>
    Mtir,

    /// <summary>Move integer register to float.</summary>
    Mfir,

    /// <summary>Integer load via register.</summary>
    Ilwr,

    /// <summary>Integer store via register.</summary>
    Iswr,

    /// <summary>Advance the R register.</summary>
    Rnext,

    /// <summary>Read the R register.</summary>
    Rget,

    /// <summary>Initialise the R register.</summary>
    Rinit,

    /// <summary>XOR into the R register.</summary>
    Rxor,

    /// <summary>Move P into VF.</summary>
    Mfp,

    /// <summary>Read TOP.</summary>
    Xtop,

    /// <summary>Read ITOP.</summary>
    Xitop,

    /// <summary>Kick a GS packet from VU memory.</summary>
    Xgkick,

    /// <summary>EFU sum of squares.</summary>
    Esadd,

    /// <summary>EFU reciprocal of sum of squares.</summary>
    Ersadd,

    /// <summary>EFU length.</summary>
    Eleng,

    /// <summary>EFU reciprocal length.</summary>
    Erleng,

    /// <summary>EFU arctangent of x and y.</summary>
    Eatanxy,

    /// <summary>EFU arctangent of x and z.</summary>
    Eatanxz,

    /// <summary>EFU sum of components.</summary>
    Esum,

    /// <summary>EFU reciprocal.</summary>
    Ercpr,

    /// <summary>EFU square root.</summary>
    Esqrt,

    /// <summary>EFU reciprocal square root.</summary>
    Ersqrt,

    /// <summary>Wait for P pipeline.</summary>
    WaitP,

    /// <summary>EFU sine.</summary>
    Esin,

    /// <summary>EFU arctangent.</summary>
    Eatan,

    /// <summary>EFU exponential.</summary>
    Eexp,
}
