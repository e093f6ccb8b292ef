namespace Castaway.ElfTools.Elf;

/// <summary>
/// Member names double as mnemonics, because Disassemble lowercases ToString(). Renaming a member
/// therefore changes printed text. Numeric values follow declaration order, not encoding bits.
/// </summary>
public enum R5900Op : ushort
{
    /// <summary>
    /// Zero, so default(R5900Op) is Invalid. Tables fill unassigned encodings with it, GetFlow
    /// classes it as Stop, and Disassemble prints the raw word for it.
    /// </summary>
    Invalid = 0,
    Unknown,

    // Primary opcodes (word >> 26)
    J, Jal,
    Beq, Bne, Blez, Bgtz,
    Beql, Bnel, Blezl, Bgtzl,
    Addi, Addiu, Slti, Sltiu,
    Daddi, Daddiu,
    Andi, Ori, Xori, Lui,
    Ldl, Ldr,
    Lb, Lh, Lw, Lbu, Lhu, Lwl, Lwr, Ld, Lwu,
    Ll, Lq, Ldl2,
    Sb, Sh, Sw, Sd, Sq,
    Swl, Swr, Sdl, Sdr, Sc, Cache,
    Lwc1, Lqc2, Ldc2,
    Swc1, Sqc2, Sdc2,
    Pref, Sync,
    Ldu,

    // SPECIAL (funct field, word >> 26 == 0)
    Sll, Srl, Sra,
    Sllv, Srlv, Srav,
    Jr, Jalr, Movz, Movn,
    Syscall, Break,
    Mfsa, Mtsa,
    Mfhi, Mthi, Mflo, Mtlo,
    Dsllv, Dsrlv, Dsrav,
    Mult, Multu, Div, Divu,
    Add, Addu, Sub, Subu,
    And, Or, Xor, Nor,
    Slt, Sltu, Dadd, Daddu, Dsub, Dsubu,
    Dsll, Dsrl, Dsra, Dsll32, Dsrl32, Dsra32,
    Tge, Tgeu, Tlt, Tltu, Teq, Tne,
    Tgei, Tgeiu, Tlti, Tltiu, Teqi, Tnei,

    // REGIMM (rt field, word >> 26 == 1)
    Bltz, Bgez, Bltzl, Bgezl,
    /// <summary>
    /// GetFlow classes these link forms as Call rather than Branch, including the likely variants.
    /// </summary>
    Bltzal, Bgezal, Bltzall, Bgezall,
    Mtsab, Mtsah,

    // COP0 (word >> 26 == 0x10)
    Mfc0, Mtc0,
    Bc0f, Bc0t, Bc0fl, Bc0tl,
    Tlbr, Tlbwi, Tlbwr, Tlbp, Eret, Ei, Di,

    // COP1 (word >> 26 == 0x11)
    Mfc1, Cfc1, Mtc1, Ctc1,
    Bc1f, Bc1t, Bc1fl, Bc1tl,
    AddS, AddaS, SubS, SubaS,
    MulS, MulaS, DivS, MaxS, MinS,
    MaddS, MsubS, MaddaS, MsubaS,
    AbsS, MovS, NegS, SqrtS, RsqrtS,
    CvtSW, CvtWS, RoundWS, TruncWS, CeilWS, FloorWS,
    /// <summary>
    /// For CEq, CLt and CLe, Disassemble drops the first letter of the lowercased name, so CEq
    /// prints as "c.eq.s". These names must keep their C prefix.
    /// </summary>
    CF, CUn, CEq, CUeq, COlt, CUlt, COle, CUle,
    CSf, CNgle, CSeq, CNgl, CLt, CNge, CLe, CNgt,

    // COP2 VU0 macro mode (XYZW per-element encoding)
    Vaddabc, Vsubabc, Vmaddabc, Vmsubabc,
    /// <summary>
    /// The number in each Vitof/Vftoi name matches its VectorXTable row, which is funct &amp; 3:
    /// rows 0 to 3 hold 0, 4, 12 and 15.
    /// </summary>
    Vitof0, Vitof4, Vitof12, Vitof15,
    Vftoi0, Vftoi4, Vftoi12, Vftoi15,
    Vmulabc, Vmulq, Vmuli, Vmulai,
    Vmulaq, Vabs, Vmadda,
    Vaddabc2, Vmsubaq, Vsuba, Vsubai,
    Vmsuba, Vmulbc, Vaddbc, Vaddq, Vaddi,
    Vmaddbc, Vmaddq, Vmaddi, Vmaddai,
    Vmsubbc,
    Vmr32, Vmax, Vmaxi, Vmaxbc,
    Vmin, Vmini, Vminii, Vminibc,
    Vsqi, Vsqd, Vsqrt, Vsub, Vsubbc,
    Vfmand, Vfmor, Vfsqrt, Vfmrx,
    Vcallms, Vcallmsr,
    Vdiv, Vrsqrt, Vrnext, Vrget, Vwaitq, Vdiv0, Vopmsub,
    Vclip, Vrclose, Vrinit, Vrxo, Viswr,
    Lqi, Sqi, Lqd, Lqdnop, Lqddec, Lqdi,
    Vlqi, Vlqd, Vlqdnop, Vlqddec, Vlqdi,
    Iaddiu, Isubiu, Iand, Ior, Ilwr, Iswr,
    Vilwr, Vrxor, Vcallm, Vcallmr,
    Vnop, Vstr, Vswr,
    Vaddaq, Vsubaq, Vadda, Vmove, Vmtir, Vmfir,
    Vmaddaq, Vaddai, Vmula, Vopmula, Vmsubai,
    Vsubq, Vmsubq, Vsubi, Vmsubi,
    Vadd, Vmadd, Vmul, Vmsub,
    Viadd, Visub, Viaddi, Viand, Vior,

    // COP2 standard
    Qmfc2, Qmtc2, Cfc2, Ctc2, Bc2f, Bc2t, Bc2fl, Bc2tl,

    // MMI instructions ($1C prefix; dispatch on low 6 bits)
    Madd, Madd1, Maddu, Maddu1,
    Msub, Msub1, Msubu, Msubu1,
    Plzcw,
    Mfhi1, Mthi1, Mflo1, Mtlo1,
    Mult1, Multu1, Div1, Divu1,
    Pmfhl, Pmthl,
    // MMI0 (subop in [5:0] bits = 8, sa field = sub-sub-group)
    Paddw, Psubw, Pcgtw, Pmaxw,
    Paddh, Psubh, Pcgth, Pmaxh,
    Paddb, Psubb, Pcgtb,
    Paddsw, Psubsw, Pextlw, Ppacw,
    Paddsh, Psubsh, Pextlh, Ppach,
    Paddsb, Psubsb, Pextlb, Ppacb,
    Pext5, Ppac5,
    // MMI2 (subop = 9, sa = sub-group)
    Pmaddw, Psllvw, Psrlvw, Pmsubw,
    Pmfhi, Pmflo, Pinth,
    Pmultw, Pdivw, Pcpyld,
    Pmaddh, Phmadh, Pand, Pxor, Pmsubh, Phmsbh,
    Pexeh, Prevh, Pmulth, Pdivbw, Pexew, Prot3w,
    // MMI1 (subop = 40)
    Pabsw, Pceqw, Pminw, Padsbh,
    Pabsh, Pceqh, Pminh,
    Pceqb,
    Padduw, Psubuw, Pextuw,
    Padduh, Psubuh, Pextuh,
    Paddub, Psubub, Pextub, Qfsrv,
    // MMI3 (subop = 41, sa = sub-group)
    Pmadduw, Psravw,
    Pmthi, Pmtlo, Pinteh,
    Pmultuw, Pdivuw, Pcpyud,
    Por, Pnor,
    Pexch, Pcpyh, Pexcw,
    // MMI shifts
    Psllh, Psrlh, Psrah, Psllw, Psrlw, Psraw,
}

/// <summary>
/// Classifies how a delay-slot instruction is handled during decompilation.
/// </summary>
public enum FlowType : byte
{
    None,           // not a control-transfer instruction
    Branch,         // conditional branch; not likely → delay slot always executes
    BranchLikely,   // likely branch; delay slot executes only if taken
    Jump,           // unconditional j
    JumpRegister,   // unconditional jr $reg (function return when $reg == $ra)
    Call,           // jal / branch-and-link (sets $ra, delay slot always executes)
    CallRegister,   // jalr (sets $rd; rd defaults to $ra)
    Stop,           // break / eret / invalid — not followed
}
