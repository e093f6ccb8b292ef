/*
 * Turns 32-bit R5900 instruction words into R5900Op values by table lookup, classifies their
 * control flow and formats them as assembly text. Decode takes the top six bits of the word. Six
 * of those opcodes have a second field (funct, rt or rs) that picks the op; each goes to a
 * dedicated method, which may consult a third level. All other opcodes index PrimaryTable
 * directly. An encoding with no entry comes back as Invalid rather than throwing. GetFlow and
 * HasDelaySlot classify an op on its own, while Disassemble needs a full R5900Insn because it
 * reads operand fields and the address from it.
 */
namespace Castaway.ElfTools.Elf;

/// <summary>
/// Every member is static. The decode tables are built once at type initialization and the methods
/// here only read them, so calls need no instance and keep no state between instructions.
/// </summary>
public static class R5900Decoder
{
    #region Register names

    /// <summary>
    /// Indexed by a 5-bit register number, so its 32 entries cover every value the 5-bit field
    /// masks in R5900Insn can produce. Reg falls back to a numeric "$rN" name for anything larger.
    /// </summary>
    private static readonly string[] GprNames =
    {
        "$zero", "$at", "$v0", "$v1", "$a0", "$a1", "$a2", "$a3",
        "$t0", "$t1", "$t2", "$t3", "$t4", "$t5", "$t6", "$t7",
        "$s0", "$s1", "$s2", "$s3", "$s4", "$s5", "$s6", "$s7",
        "$t8", "$t9", "$k0", "$k1", "$gp", "$sp", "$fp", "$ra",
    };

    #endregion

    #region Decode tables

    /// <summary>
    /// Indexed directly by the 6-bit primary opcode (word &gt;&gt; 26), so it holds 64 entries.
    /// Slots 0x00, 0x01, 0x10–0x12 and 0x1C are Invalid here but are never read, because Decode
    /// routes those opcodes to secondary decoders first. Position is the only key, so inserting or
    /// removing an entry shifts every later opcode.
    /// </summary>
    private static readonly R5900Op[] PrimaryTable =
    {
        R5900Op.Invalid, // 00 - SPECIAL
        R5900Op.Invalid, // 01 - REGIMM
        R5900Op.J,
        R5900Op.Jal,
        R5900Op.Beq,
        R5900Op.Bne,
        R5900Op.Blez,
        R5900Op.Bgtz,
        R5900Op.Addi,
        R5900Op.Addiu,
        R5900Op.Slti,
        R5900Op.Sltiu,
        R5900Op.Andi,
        R5900Op.Ori,
        R5900Op.Xori,
        R5900Op.Lui,
        R5900Op.Invalid, // 10 - COP0
        R5900Op.Invalid, // 11 - COP1
        R5900Op.Invalid, // 12 - COP2
        R5900Op.Invalid, // 13
        R5900Op.Beql,
        R5900Op.Bnel,
        R5900Op.Blezl,
        R5900Op.Bgtzl,
        R5900Op.Daddi,
        R5900Op.Daddiu,
        R5900Op.Ldl,
        R5900Op.Ldr,
        R5900Op.Invalid, // 1C - MMI
        R5900Op.Invalid, // 1D
        R5900Op.Lq,
        R5900Op.Sq,
        R5900Op.Lb,
        R5900Op.Lh,
        R5900Op.Lwl,
        R5900Op.Lw,
        R5900Op.Lbu,
        R5900Op.Lhu,
        R5900Op.Lwr,
        R5900Op.Lwu,
        R5900Op.Sb,
        R5900Op.Sh,
        R5900Op.Swl,
        R5900Op.Sw,
        R5900Op.Sdl,
        R5900Op.Sdr,
        R5900Op.Swr,
        R5900Op.Cache,
        R5900Op.Ll,
        R5900Op.Lwc1,
        R5900Op.Invalid, // 32
        R5900Op.Pref,
        R5900Op.Invalid,
        R5900Op.Invalid, // 35
        R5900Op.Lqc2,
        R5900Op.Ld,
        R5900Op.Sc,
        R5900Op.Swc1,
        R5900Op.Invalid,
        R5900Op.Invalid, // 3B
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Sqc2,
        R5900Op.Sd,
    };

    /// <summary>
    /// Used when the primary opcode is 0 and indexed by the funct field (word &amp; 63), so it
    /// needs all 64 entries. For example, word 0x00000008 has funct 8 and decodes to Jr, and a zero
    /// word lands on slot 0, Sll.
    /// </summary>
    private static readonly R5900Op[] SpecialTable =
    {
        R5900Op.Sll,
        R5900Op.Invalid,
        R5900Op.Srl,
        R5900Op.Sra,
        R5900Op.Sllv,
        R5900Op.Invalid,
        R5900Op.Srlv,
        R5900Op.Srav,
        R5900Op.Jr,
        R5900Op.Jalr,
        R5900Op.Movz,
        R5900Op.Movn,
        R5900Op.Syscall,
        R5900Op.Break,
        R5900Op.Invalid, // 0E
        R5900Op.Sync,
        R5900Op.Mfhi,
        R5900Op.Mthi,
        R5900Op.Mflo,
        R5900Op.Mtlo,
        R5900Op.Dsllv,
        R5900Op.Invalid,
        R5900Op.Dsrlv,
        R5900Op.Dsrav,
        R5900Op.Mult,
        R5900Op.Multu,
        R5900Op.Div,
        R5900Op.Divu,
        R5900Op.Invalid, // 1C
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Add,
        R5900Op.Addu,
        R5900Op.Sub,
        R5900Op.Subu,
        R5900Op.And,
        R5900Op.Or,
        R5900Op.Xor,
        R5900Op.Nor,
        R5900Op.Mfsa,
        R5900Op.Mtsa,
        R5900Op.Slt,
        R5900Op.Sltu,
        R5900Op.Dadd,
        R5900Op.Daddu,
        R5900Op.Dsub,
        R5900Op.Dsubu,
        R5900Op.Tge,
        R5900Op.Tgeu,
        R5900Op.Tlt,
        R5900Op.Tltu,
        R5900Op.Teq,
        R5900Op.Invalid,
        R5900Op.Tne,
        R5900Op.Invalid, // 37
        R5900Op.Dsll,
        R5900Op.Invalid,
        R5900Op.Dsrl,
        R5900Op.Dsra,
        R5900Op.Dsll32,
        R5900Op.Invalid,
        R5900Op.Dsrl32,
        R5900Op.Dsra32,
    };

    /// <summary>
    /// Used when the primary opcode is 1 and indexed by the rt field ((word &gt;&gt; 16) &amp; 31),
    /// so it must keep exactly 32 entries. Example: rt = 0x11 selects Bgezal.
    /// </summary>
    private static readonly R5900Op[] RegimmTable =
    {
        R5900Op.Bltz,
        R5900Op.Bgez,
        R5900Op.Bltzl,
        R5900Op.Bgezl,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Tgei,
        R5900Op.Tgeiu,
        R5900Op.Tlti,
        R5900Op.Tltiu,
        R5900Op.Teqi,
        R5900Op.Invalid,
        R5900Op.Tnei,
        R5900Op.Invalid, // 0F
        R5900Op.Bltzal,
        R5900Op.Bgezal,
        R5900Op.Bltzall,
        R5900Op.Bgezall,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Mtsab,
        R5900Op.Mtsah,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid, // 1F
    };

    // MMI (opcode 0x1C): sub-op = funct field (word & 0x3F)
    private static readonly R5900Op[] MmiTable =
    {
        R5900Op.Madd,   // 00
        R5900Op.Maddu,  // 01
        R5900Op.Msub,   // 02
        R5900Op.Msubu,  // 03
        R5900Op.Plzcw,  // 04
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Mfhi1,  // 10
        R5900Op.Mthi1,  // 11
        R5900Op.Mflo1,  // 12
        R5900Op.Mtlo1,  // 13
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Mult1,  // 18
        R5900Op.Multu1, // 19
        R5900Op.Div1,   // 1A
        R5900Op.Divu1,  // 1B
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Madd1,  // 20
        R5900Op.Maddu1, // 21
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Pmfhl,  // 30
        R5900Op.Pmthl,  // 31
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Psllh,  // 34
        R5900Op.Invalid,
        R5900Op.Psrlh,  // 36
        R5900Op.Psrah,  // 37
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Psllw,  // 3C
        R5900Op.Invalid,
        R5900Op.Psrlw,  // 3E
        R5900Op.Psraw,  // 3F
    };

    // MMI0 (word & 0x3F == 0x08): sub-op = bits [10:6] of word
    private static readonly R5900Op[] Mmi0Table =
    {
        R5900Op.Paddw,   // 00
        R5900Op.Psubw,   // 01
        R5900Op.Pcgtw,   // 02
        R5900Op.Pmaxw,   // 03
        R5900Op.Paddh,   // 04
        R5900Op.Psubh,   // 05
        R5900Op.Pcgth,   // 06
        R5900Op.Pmaxh,   // 07
        R5900Op.Paddb,   // 08
        R5900Op.Psubb,   // 09
        R5900Op.Pcgtb,   // 0A
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Paddsw,  // 10
        R5900Op.Psubsw,  // 11
        R5900Op.Pextlw,  // 12
        R5900Op.Ppacw,   // 13
        R5900Op.Paddsh,  // 14
        R5900Op.Psubsh,  // 15
        R5900Op.Pextlh,  // 16
        R5900Op.Ppach,   // 17
        R5900Op.Paddsb,  // 18
        R5900Op.Psubsb,  // 19
        R5900Op.Pextlb,  // 1A
        R5900Op.Ppacb,   // 1B
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Pext5,   // 1E
        R5900Op.Ppac5,   // 1F
    };

    // MMI1 (word & 0x3F == 0x28): sub-op = bits [10:6]
    private static readonly R5900Op[] Mmi1Table =
    {
        R5900Op.Invalid,
        R5900Op.Pabsw,   // 01
        R5900Op.Pceqw,   // 02
        R5900Op.Pminw,   // 03
        R5900Op.Padsbh,  // 04
        R5900Op.Pabsh,   // 05
        R5900Op.Pceqh,   // 06
        R5900Op.Pminh,   // 07
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Pceqb,   // 0A
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Padduw,  // 10
        R5900Op.Psubuw,  // 11
        R5900Op.Pextuw,  // 12
        R5900Op.Invalid,
        R5900Op.Padduh,  // 14
        R5900Op.Psubuh,  // 15
        R5900Op.Pextuh,  // 16
        R5900Op.Invalid,
        R5900Op.Paddub,  // 18
        R5900Op.Psubub,  // 19
        R5900Op.Pextub,  // 1A
        R5900Op.Qfsrv,   // 1B
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
    };

    // MMI2 (word & 0x3F == 0x09): sub-op = bits [10:6]
    private static readonly R5900Op[] Mmi2Table =
    {
        R5900Op.Pmaddw,  // 00
        R5900Op.Invalid,
        R5900Op.Psllvw,  // 02
        R5900Op.Psrlvw,  // 03
        R5900Op.Pmsubw,  // 04
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Pmfhi,   // 08
        R5900Op.Pmflo,   // 09
        R5900Op.Pinth,   // 0A
        R5900Op.Invalid,
        R5900Op.Pmultw,  // 0C
        R5900Op.Pdivw,   // 0D
        R5900Op.Pcpyld,  // 0E
        R5900Op.Invalid,
        R5900Op.Pmaddh,  // 10
        R5900Op.Phmadh,  // 11
        R5900Op.Pand,    // 12
        R5900Op.Pxor,    // 13
        R5900Op.Pmsubh,  // 14
        R5900Op.Phmsbh,  // 15
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Pexeh,   // 1A
        R5900Op.Prevh,   // 1B
        R5900Op.Pmulth,  // 1C
        R5900Op.Pdivbw,  // 1D
        R5900Op.Pexew,   // 1E
        R5900Op.Prot3w,  // 1F
    };

    // MMI3 (word & 0x3F == 0x29): sub-op = bits [10:6]
    private static readonly R5900Op[] Mmi3Table =
    {
        R5900Op.Pmadduw, // 00
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Psravw,  // 03
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Pmthi,   // 08
        R5900Op.Pmtlo,   // 09
        R5900Op.Pinteh,  // 0A
        R5900Op.Invalid,
        R5900Op.Pmultuw, // 0C
        R5900Op.Pdivuw,  // 0D
        R5900Op.Pcpyud,  // 0E
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Por,     // 12
        R5900Op.Pnor,    // 13
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Pexch,   // 1A
        R5900Op.Pcpyh,   // 1B
        R5900Op.Invalid,
        R5900Op.Invalid,
        R5900Op.Pexcw,   // 1E
        R5900Op.Invalid,
    };

    // COP1 S-format sub-opcodes (funct = word & 0x3F, fmt = S)
    private static readonly R5900Op[] Cop1STable =
    {
        R5900Op.AddS,    // 00
        R5900Op.SubS,    // 01
        R5900Op.MulS,    // 02
        R5900Op.DivS,    // 03
        R5900Op.SqrtS,   // 04
        R5900Op.AbsS,    // 05
        R5900Op.MovS,    // 06
        R5900Op.NegS,    // 07
        R5900Op.Invalid, // 08
        R5900Op.Invalid, // 09
        R5900Op.Invalid, // 0A
        R5900Op.Invalid, // 0B
        R5900Op.RoundWS, // 0C
        R5900Op.TruncWS, // 0D
        R5900Op.CeilWS,  // 0E
        R5900Op.FloorWS, // 0F
        R5900Op.Invalid, // 10
        R5900Op.Invalid, // 11
        R5900Op.Invalid, // 12
        R5900Op.Invalid, // 13
        R5900Op.Invalid, // 14
        R5900Op.Invalid, // 15
        R5900Op.RsqrtS,  // 16
        R5900Op.Invalid, // 17
        R5900Op.AddaS,   // 18
        R5900Op.SubaS,   // 19
        R5900Op.MulaS,   // 1A
        R5900Op.Invalid, // 1B
        R5900Op.MaddS,   // 1C
        R5900Op.MsubS,   // 1D
        R5900Op.MaddaS,  // 1E
        R5900Op.MsubaS,  // 1F
        R5900Op.Invalid, // 20
        R5900Op.Invalid, // 21
        R5900Op.Invalid, // 22
        R5900Op.Invalid, // 23
        R5900Op.CvtWS,   // 24  (W fmt)
        R5900Op.Invalid, // 25
        R5900Op.Invalid, // 26
        R5900Op.Invalid, // 27
        R5900Op.MaxS,    // 28
        R5900Op.MinS,    // 29
        R5900Op.Invalid, // 2A
        R5900Op.Invalid, // 2B
        R5900Op.Invalid, // 2C
        R5900Op.Invalid, // 2D
        R5900Op.Invalid, // 2E
        R5900Op.Invalid, // 2F
        R5900Op.CF,      // 30
        R5900Op.CUn,     // 31
        R5900Op.CEq,     // 32
        R5900Op.CUeq,    // 33
        R5900Op.COlt,    // 34
        R5900Op.CUlt,    // 35
        R5900Op.COle,    // 36
        R5900Op.CUle,    // 37
        R5900Op.CSf,     // 38
        R5900Op.CNgle,   // 39
        R5900Op.CSeq,    // 3A
        R5900Op.CNgl,    // 3B
        R5900Op.CLt,     // 3C
        R5900Op.CNge,    // 3D
        R5900Op.CLe,     // 3E
        R5900Op.CNgt,    // 3F
    };

    // VU0 macro mode table, indexed by word[5:0] (entries 0x3C-0x3F are decoded via VectorXTable)
    private static readonly R5900Op[] VectorTable =
    {
        R5900Op.Vaddbc,     // 0x00
        R5900Op.Vaddbc,     // 0x01
        R5900Op.Vaddbc,     // 0x02
        R5900Op.Vaddbc,     // 0x03
        R5900Op.Vsubbc,     // 0x04
        R5900Op.Vsubbc,     // 0x05
        R5900Op.Vsubbc,     // 0x06
        R5900Op.Vsubbc,     // 0x07
        R5900Op.Vmaddbc,    // 0x08
        R5900Op.Vmaddbc,    // 0x09
        R5900Op.Vmaddbc,    // 0x0A
        R5900Op.Vmaddbc,    // 0x0B
        R5900Op.Vmsubbc,    // 0x0C
        R5900Op.Vmsubbc,    // 0x0D
        R5900Op.Vmsubbc,    // 0x0E
        R5900Op.Vmsubbc,    // 0x0F
        R5900Op.Vmaxbc,     // 0x10
        R5900Op.Vmaxbc,     // 0x11
        R5900Op.Vmaxbc,     // 0x12
        R5900Op.Vmaxbc,     // 0x13
        R5900Op.Vminibc,    // 0x14
        R5900Op.Vminibc,    // 0x15
        R5900Op.Vminibc,    // 0x16
        R5900Op.Vminibc,    // 0x17
        R5900Op.Vmulbc,     // 0x18
        R5900Op.Vmulbc,     // 0x19
        R5900Op.Vmulbc,     // 0x1A
        R5900Op.Vmulbc,     // 0x1B
        R5900Op.Vmulq,      // 0x1C
        R5900Op.Vmaxi,      // 0x1D
        R5900Op.Vmuli,      // 0x1E
        R5900Op.Vminii,     // 0x1F
        R5900Op.Vaddq,      // 0x20
        R5900Op.Vmaddq,     // 0x21
        R5900Op.Vaddi,      // 0x22
        R5900Op.Vmaddi,     // 0x23
        R5900Op.Vsubq,      // 0x24
        R5900Op.Vmsubq,     // 0x25
        R5900Op.Vsubi,      // 0x26
        R5900Op.Vmsubi,     // 0x27
        R5900Op.Vadd,       // 0x28
        R5900Op.Vmadd,      // 0x29
        R5900Op.Vmul,       // 0x2A
        R5900Op.Vmax,       // 0x2B
        R5900Op.Vsub,       // 0x2C
        R5900Op.Vmsub,      // 0x2D
        R5900Op.Vopmsub,    // 0x2E
        R5900Op.Vmini,      // 0x2F
        R5900Op.Viadd,      // 0x30
        R5900Op.Visub,      // 0x31
        R5900Op.Viaddi,     // 0x32
        R5900Op.Invalid,    // 0x33
        R5900Op.Viand,      // 0x34
        R5900Op.Vior,       // 0x35
        R5900Op.Invalid,    // 0x36
        R5900Op.Invalid,    // 0x37
        R5900Op.Vcallms,    // 0x38
        R5900Op.Vcallmsr,   // 0x39
        R5900Op.Invalid,    // 0x3A
        R5900Op.Invalid,    // 0x3B
        R5900Op.Invalid,    // 0x3C
        R5900Op.Invalid,    // 0x3D
        R5900Op.Invalid,    // 0x3E
        R5900Op.Invalid,    // 0x3F
    };

    // VU0 macro mode special-opcode table, used when (word & 0x3F) >= 0x3C:
    // indexed by [word & 3, bits [10:6] of word]
    private static readonly R5900Op[,] VectorXTable =
    {
        {
            R5900Op.Vaddabc, R5900Op.Vsubabc, R5900Op.Vmaddabc, R5900Op.Vmsubabc,
            R5900Op.Vitof0,  R5900Op.Vftoi0,  R5900Op.Vmulabc,  R5900Op.Vmulaq,
            R5900Op.Vaddaq,  R5900Op.Vsubaq,  R5900Op.Vadda,    R5900Op.Vsuba,
            R5900Op.Vmove,   R5900Op.Vlqi,    R5900Op.Vdiv,     R5900Op.Vmtir,
            R5900Op.Vrnext,  R5900Op.Invalid, R5900Op.Invalid,  R5900Op.Invalid,
            R5900Op.Invalid, R5900Op.Invalid, R5900Op.Invalid,  R5900Op.Invalid,
            R5900Op.Invalid, R5900Op.Invalid, R5900Op.Invalid,  R5900Op.Invalid,
            R5900Op.Invalid, R5900Op.Invalid, R5900Op.Invalid,  R5900Op.Invalid,
        },
        {
            R5900Op.Vaddabc, R5900Op.Vsubabc, R5900Op.Vmaddabc, R5900Op.Vmsubabc,
            R5900Op.Vitof4,  R5900Op.Vftoi4,  R5900Op.Vmulabc,  R5900Op.Vabs,
            R5900Op.Vmaddaq, R5900Op.Vmsubaq, R5900Op.Vmadda,   R5900Op.Vmsuba,
            R5900Op.Vmr32,   R5900Op.Vsqi,    R5900Op.Vsqrt,    R5900Op.Vmfir,
            R5900Op.Vrget,   R5900Op.Invalid, R5900Op.Invalid,  R5900Op.Invalid,
            R5900Op.Invalid, R5900Op.Invalid, R5900Op.Invalid,  R5900Op.Invalid,
            R5900Op.Invalid, R5900Op.Invalid, R5900Op.Invalid,  R5900Op.Invalid,
            R5900Op.Invalid, R5900Op.Invalid, R5900Op.Invalid,  R5900Op.Invalid,
        },
        {
            R5900Op.Vaddabc, R5900Op.Vsubabc, R5900Op.Vmaddabc, R5900Op.Vmsubabc,
            R5900Op.Vitof12, R5900Op.Vftoi12, R5900Op.Vmulabc,  R5900Op.Vmulai,
            R5900Op.Vaddai,  R5900Op.Vsubai,  R5900Op.Vmula,    R5900Op.Vopmula,
            R5900Op.Invalid, R5900Op.Vlqd,    R5900Op.Vrsqrt,   R5900Op.Vilwr,
            R5900Op.Vrinit,  R5900Op.Invalid, R5900Op.Invalid,  R5900Op.Invalid,
            R5900Op.Invalid, R5900Op.Invalid, R5900Op.Invalid,  R5900Op.Invalid,
            R5900Op.Invalid, R5900Op.Invalid, R5900Op.Invalid,  R5900Op.Invalid,
            R5900Op.Invalid, R5900Op.Invalid, R5900Op.Invalid,  R5900Op.Invalid,
        },
        {
            R5900Op.Vaddabc, R5900Op.Vsubabc, R5900Op.Vmaddabc, R5900Op.Vmsubabc,
            R5900Op.Vitof15, R5900Op.Vftoi15, R5900Op.Vmulabc,  R5900Op.Vclip,
            R5900Op.Vmaddai, R5900Op.Vmsubai, R5900Op.Invalid,  R5900Op.Vnop,
            R5900Op.Invalid, R5900Op.Vsqd,    R5900Op.Vwaitq,   R5900Op.Viswr,
            R5900Op.Vrxor,   R5900Op.Invalid, R5900Op.Invalid,  R5900Op.Invalid,
            R5900Op.Invalid, R5900Op.Invalid, R5900Op.Invalid,  R5900Op.Invalid,
            R5900Op.Invalid, R5900Op.Invalid, R5900Op.Invalid,  R5900Op.Invalid,
            R5900Op.Invalid, R5900Op.Invalid, R5900Op.Invalid,  R5900Op.Invalid,
        },
    };

    #endregion

    /// <summary>
    /// Produces a decoded instruction for one word at address pc. Every index below is masked to
    /// its table's size, so no word throws, and unknown encodings come back with Op set to Invalid.
    /// pc plays no part in decoding, but it is stored because R5900Insn computes branch and jump
    /// targets from it.
    /// </summary>
    public static R5900Insn Decode(uint word, uint pc)
    {
        // Top 6 bits of the word. The unsigned shift leaves a value from 0 to 63, which fits
        // PrimaryTable's 64 slots.
        uint opcode = word >> 26;

        // Opcodes whose meaning depends on another field are dispatched first, and everything else
        // goes straight to PrimaryTable. Example: 0x27BDFFF0 has opcode 0x09 and decodes to Addiu,
        // while 0x03E00008 has opcode 0 and funct 8 and gives Jr through SpecialTable.
        R5900Op op = opcode switch {
            0x00 => SpecialTable[word & 63],
            0x01 => RegimmTable[(word >> 16) & 31],
            0x10 => DecodeCop0(word),
            0x11 => DecodeCop1(word),
            0x12 => DecodeCop2(word),
            0x1C => DecodeMmi(word),
            _    => PrimaryTable[opcode],
        };

        // The raw word is kept alongside the op so R5900Insn can extract operand fields from it on
        // demand instead of storing them.
        return new R5900Insn(pc, word, op);
    }

    /// <summary>
    /// Resolves the MMI group (primary opcode 0x1C). Four low-6-bit values (0x08, 0x28, 0x09, 0x29)
    /// are second-level groups whose member is chosen by bits 10:6. Two others are range-checked on
    /// those bits, and the rest index MmiTable directly.
    /// </summary>
    private static R5900Op DecodeMmi(uint word)
    {
        // MmiTable holds Invalid at the four group slots, because the switch below catches those
        // values before the table is reached.
        uint minorOp = word & 0x3F;
        // Within MMI, bits [10:6] (sa field) vary; the base opcode identifies
        // the sub-instruction group.
        uint sa = (word >> 6) & 31;
        // Arms are tested in order, so the explicit cases shadow MmiTable. Pmfhl is accepted for
        // sa 0 through 4 and Pmthl only for sa 0, and any other sa gives Invalid even though
        // MmiTable lists both ops. Example: funct 0x09 with sa 0x12 yields Pand from Mmi2Table.
        return minorOp switch {
            0x08 => Mmi0Table[sa], // MMI0
            0x28 => Mmi1Table[sa], // MMI1
            0x09 => Mmi2Table[sa], // MMI2
            0x29 => Mmi3Table[sa], // MMI3
            0x30 => sa <= 4 ? R5900Op.Pmfhl : R5900Op.Invalid,
            0x31 => sa == 0 ? R5900Op.Pmthl : R5900Op.Invalid,
            _    => MmiTable[minorOp],
        };
    }

    /// <summary>
    /// Resolves primary opcode 0x10. The rs field chooses between register moves, condition
    /// branches whose variant sits in rt, and operations identified by funct when rs is 0x10. Any
    /// other rs is Invalid.
    /// </summary>
    private static R5900Op DecodeCop0(uint word)
    {
        uint rs = (word >> 21) & 31; // format field for COP0
        // Example: 0x42000018 has rs 0x10 and funct 0x18, so it decodes to Eret. A funct such as
        // 0x20 under rs 0x10 has no arm and returns Invalid.
        return rs switch {
            0x00 => R5900Op.Mfc0,
            0x04 => R5900Op.Mtc0,
            0x08 => ((word >> 16) & 31) switch {
                0 => R5900Op.Bc0f,
                1 => R5900Op.Bc0t,
                2 => R5900Op.Bc0fl,
                3 => R5900Op.Bc0tl,
                _ => R5900Op.Invalid,
            },
            0x10 => (word & 0x3F) switch {
                0x01 => R5900Op.Tlbr,
                0x02 => R5900Op.Tlbwi,
                0x06 => R5900Op.Tlbwr,
                0x08 => R5900Op.Tlbp,
                0x18 => R5900Op.Eret,
                0x38 => R5900Op.Ei,
                0x39 => R5900Op.Di,
                _    => R5900Op.Invalid,
            },
            _ => R5900Op.Invalid,
        };
    }

    /// <summary>
    /// Resolves primary opcode 0x11 by its rs (format) field. That field selects moves to and from
    /// FPU or control registers, branches chosen by rt, single-precision ops through Cop1STable, or
    /// one word-format op. Every other format value is Invalid.
    /// </summary>
    private static R5900Op DecodeCop1(uint word)
    {
        uint rs = (word >> 21) & 31;
        // Under rs 0x14 only funct 0x20 is recognised, giving CvtSW. The reverse conversion CvtWS
        // comes from Cop1STable slot 0x24 under rs 0x10. Example: rs 0x10 with funct 0x32 yields
        // CEq.
        return rs switch {
            0x00 => R5900Op.Mfc1,
            0x02 => R5900Op.Cfc1,
            0x04 => R5900Op.Mtc1,
            0x06 => R5900Op.Ctc1,
            0x08 => ((word >> 16) & 31) switch {
                0 => R5900Op.Bc1f,
                1 => R5900Op.Bc1t,
                2 => R5900Op.Bc1fl,
                3 => R5900Op.Bc1tl,
                _ => R5900Op.Invalid,
            },
            0x10 => Cop1STable[word & 0x3F], // S format
            0x14 => (word & 0x3F) switch { 0x20 => R5900Op.CvtSW, _ => R5900Op.Invalid },
            _ => R5900Op.Invalid,
        };
    }

    /// <summary>
    /// Resolves primary opcode 0x12. Bit 25 set (rs &gt;= 0x10) marks a VU0 macro instruction
    /// decoded through the vector tables. Otherwise rs selects a quadword move, a control-register
    /// move, or a branch whose variant is in rt.
    /// </summary>
    private static R5900Op DecodeCop2(uint word)
    {
        uint rs = (word >> 21) & 31;
        if (rs >= 0x10) {
            // Macro mode V* instruction (bit[25]=1)
            uint baseOp = word & 0x3F;
            // Funct values 0x3C–0x3F share one encoding space: the low two bits pick a row and
            // bits 10:6 pick a column. Example: funct 0x3D with bits 10:6 = 4 is row 1, column 4,
            // which is Vitof4, and the same funct with bits 10:6 = 0x0F gives Vmfir.
            if (baseOp >= 0x3C)
                return VectorXTable[baseOp & 3, (word >> 6) & 31];
            // Here funct is below 0x3C, so VectorTable's own 0x3C–0x3F slots are never reached on
            // this path. Runs of four identical entries (0x00–0x03 all Vaddbc, and so on) mean the
            // low two bits do not change the op in those ranges.
            return VectorTable[baseOp];
        }
        // Without bit 25, rs 0x01 and 0x05 move quadwords and 0x02 and 0x06 move control
        // registers. Values 0x00 and 0x04 have no arm and decode as Invalid.
        return rs switch {
            0x01 => R5900Op.Qmfc2,
            0x02 => R5900Op.Cfc2,
            0x05 => R5900Op.Qmtc2,
            0x06 => R5900Op.Ctc2,
            0x08 => ((word >> 16) & 31) switch {
                0 => R5900Op.Bc2f,
                1 => R5900Op.Bc2t,
                2 => R5900Op.Bc2fl,
                3 => R5900Op.Bc2tl,
                _ => R5900Op.Invalid,
            },
            _ => R5900Op.Invalid,
        };
    }

    /// <summary>
    /// Maps an op to the control-flow kind that R5900Insn.Flow reports. Branch-and-link forms are
    /// reported as Call, the same kind as Jal. Break, Eret and Invalid are Stop, and every other
    /// op, including Syscall and the trap instructions, is None.
    /// </summary>
    public static FlowType GetFlow(R5900Op op)
    {
        // A new branch op must be added to one of these arms. An op left out falls to None, which
        // also makes HasDelaySlot report false for it.
        return op switch {
            R5900Op.J     => FlowType.Jump,
            R5900Op.Jal   => FlowType.Call,
            R5900Op.Jr    => FlowType.JumpRegister,
            R5900Op.Jalr  => FlowType.CallRegister,

            R5900Op.Beq or R5900Op.Bne or R5900Op.Blez or R5900Op.Bgtz or
            R5900Op.Bltz or R5900Op.Bgez                                 => FlowType.Branch,

            R5900Op.Beql or R5900Op.Bnel or R5900Op.Blezl or R5900Op.Bgtzl or
            R5900Op.Bltzl or R5900Op.Bgezl                               => FlowType.BranchLikely,

            R5900Op.Bltzal or R5900Op.Bgezal or R5900Op.Bltzall or R5900Op.Bgezall => FlowType.Call,

            R5900Op.Bc0f or R5900Op.Bc0t or R5900Op.Bc1f or R5900Op.Bc1t or
            R5900Op.Bc2f or R5900Op.Bc2t                                 => FlowType.Branch,

            R5900Op.Bc0fl or R5900Op.Bc0tl or R5900Op.Bc1fl or R5900Op.Bc1tl or
            R5900Op.Bc2fl or R5900Op.Bc2tl                               => FlowType.BranchLikely,

            R5900Op.Break or R5900Op.Eret or R5900Op.Invalid => FlowType.Stop,

            _ => FlowType.None,
        };
    }

    /// <summary>
    /// Derives its answer from GetFlow, so it is true for every jump, call and branch (likely or
    /// not) and false for None and Stop. Example: Jr maps to JumpRegister, so true; Break maps to
    /// Stop, so false; Syscall maps to None, so false.
    /// </summary>
    public static bool HasDelaySlot(R5900Op op)
    {
        FlowType flow = GetFlow(op);
        return flow != FlowType.None && flow != FlowType.Stop;
    }

    /// <summary>
    /// Fields extracted by R5900Insn are masked to 5 bits, so they always land in GprNames. The
    /// "$rN" form appears only for arguments of 32 or more. Example: Reg(29) returns "$sp".
    /// </summary>
    public static string Reg(uint r) => r < 32 ? GprNames[r] : $"$r{r}";
    /// <summary>
    /// No range check is done: any number is formatted, so FpReg(12) gives "$f12". VuReg does the
    /// same with "$vf".
    /// </summary>
    public static string FpReg(uint r) => $"$f{r}";
    public static string VuReg(uint r) => $"$vf{r}";

    /// <summary>
    /// Renders one instruction as text, trying in order a zero word, three pseudo-instruction
    /// shortcuts, a per-op operand layout, and finally a generic layout. Branch and jump targets
    /// are printed as absolute hex addresses computed from the instruction's Address, so the same
    /// word prints differently at different addresses.
    /// </summary>
    public static string Disassemble(R5900Insn insn)
    {
        // A zero word decodes as Sll with all-zero fields and would otherwise print as "sll $zero,
        // $zero, 0". Testing the raw word first turns it into "nop".
        if (insn.Word == 0)
            return "nop";

        // The mnemonic is the enum name lower-cased, so renaming an enum member changes the
        // printed text. Several arms below also slice this string, for example "adds" minus its
        // last letter becomes "add".
        string mn = insn.Op.ToString().ToLowerInvariant();
        // Each property re-extracts bits from Word, and reading them once keeps the arms short.
        // Simm is sign-extended and Uimm is not.
        uint rs = insn.Rs, rt = insn.Rt, rd = insn.Rd, sa = insn.Sa;
        short simm = insn.Simm;
        ushort uimm = insn.Uimm;

        // Pseudo-instructions
        if ((insn.Op == R5900Op.Addu || insn.Op == R5900Op.Daddu) && rt == 0)
            return $"move {Reg(rd)}, {Reg(rs)}";
        // These shortcuts run before the switch and override it, just after the move check above
        // (addu or daddu with $zero as rt). Addiu from $zero prints its signed immediate in
        // decimal, so 0x2404FFFF becomes "li $a0, -1".
        if (insn.Op == R5900Op.Addiu && rs == 0)
            return $"li {Reg(rt)}, {simm}";
        // Ori from $zero prints the zero-extended immediate as four hex digits, such as "li $t0,
        // 0xFFFF", so the two li forms differ in how they show the same bits.
        if (insn.Op == R5900Op.Ori && rs == 0)
            return $"li {Reg(rt)}, 0x{uimm:X4}";

        // The first matching arm wins. Beq-family ops compared against $zero take one-register
        // forms, so beql with rt 0 prints "beqzl", and Jalr hides rd when it is 31. COP1
        // arithmetic trims the trailing "s" to build "add.s". "cvtws" becomes "cvt.w.s" from its
        // fourth and fifth letters, and CEq, CLt and CLe drop the leading "c" to give "c.eq.s".
        // Syscall shows its 20-bit code field in hex only when that field is nonzero. Valid ops
        // without an arm use an rd, rs, rt layout.
        return insn.Op switch {
            // J-type
            R5900Op.J or R5900Op.Jal
                => $"{mn} 0x{insn.JumpTarget:X8}",

            // I-type branch
            R5900Op.Jr     => $"{mn} {Reg(rs)}",
            R5900Op.Jalr   => rd == 31 ? $"{mn} {Reg(rs)}" : $"{mn} {Reg(rd)}, {Reg(rs)}",
            R5900Op.Beq or R5900Op.Bne or R5900Op.Beql or R5900Op.Bnel
                => rt == 0
                    ? $"{(insn.Op == R5900Op.Beq ? "beqz" : insn.Op == R5900Op.Bne ? "bnez" : insn.Op == R5900Op.Beql ? "beqzl" : "bnezl")} {Reg(rs)}, 0x{insn.BranchTarget:X8}"
                    : $"{mn} {Reg(rs)}, {Reg(rt)}, 0x{insn.BranchTarget:X8}",
            R5900Op.Bltz or R5900Op.Bgez or R5900Op.Bltzl or R5900Op.Bgezl or
            R5900Op.Bltzal or R5900Op.Bgezal or R5900Op.Bltzall or R5900Op.Bgezall or
            R5900Op.Blez  or R5900Op.Bgtz or R5900Op.Blezl or R5900Op.Bgtzl
                => $"{mn} {Reg(rs)}, 0x{insn.BranchTarget:X8}",

            // I-type arithmetic
            R5900Op.Lui => $"lui {Reg(rt)}, 0x{uimm:X4}",
            R5900Op.Addi or R5900Op.Addiu or R5900Op.Slti or R5900Op.Sltiu or
            R5900Op.Daddi or R5900Op.Daddiu
                => $"{mn} {Reg(rt)}, {Reg(rs)}, {simm}",
            R5900Op.Andi or R5900Op.Ori or R5900Op.Xori
                => $"{mn} {Reg(rt)}, {Reg(rs)}, 0x{uimm:X4}",

            // Loads / stores
            R5900Op.Lb or R5900Op.Lh or R5900Op.Lw or R5900Op.Lbu or R5900Op.Lhu or
            R5900Op.Lwl or R5900Op.Lwr or R5900Op.Ld or R5900Op.Ldl or R5900Op.Ldr or
            R5900Op.Lwu or R5900Op.Lq or
            R5900Op.Sb or R5900Op.Sh or R5900Op.Sw or R5900Op.Sd or R5900Op.Sq or
            R5900Op.Swl or R5900Op.Swr or R5900Op.Sdl or R5900Op.Sdr
                => $"{mn} {Reg(rt)}, {simm}({Reg(rs)})",
            R5900Op.Lwc1 or R5900Op.Swc1
                => $"{mn} {FpReg(rt)}, {simm}({Reg(rs)})",
            R5900Op.Lqc2 or R5900Op.Sqc2
                => $"{mn} {VuReg(rt)}, {simm}({Reg(rs)})",

            // R-type shifts (immediate)
            R5900Op.Sll or R5900Op.Srl or R5900Op.Sra or
            R5900Op.Dsll or R5900Op.Dsrl or R5900Op.Dsra or R5900Op.Dsll32 or R5900Op.Dsrl32 or R5900Op.Dsra32
                => $"{mn} {Reg(rd)}, {Reg(rt)}, {sa}",

            // R-type shifts (variable)
            R5900Op.Sllv or R5900Op.Srlv or R5900Op.Srav or
            R5900Op.Dsllv or R5900Op.Dsrlv or R5900Op.Dsrav
                => $"{mn} {Reg(rd)}, {Reg(rt)}, {Reg(rs)}",

            // R-type arithmetic/logic
            R5900Op.Movz or R5900Op.Movn or
            R5900Op.Add or R5900Op.Addu or R5900Op.Sub or R5900Op.Subu or
            R5900Op.And or R5900Op.Or or R5900Op.Xor or R5900Op.Nor or
            R5900Op.Slt or R5900Op.Sltu or R5900Op.Dadd or R5900Op.Daddu or R5900Op.Dsub or R5900Op.Dsubu
                => $"{mn} {Reg(rd)}, {Reg(rs)}, {Reg(rt)}",

            // mult/div
            R5900Op.Mult or R5900Op.Multu or R5900Op.Div or R5900Op.Divu or
            R5900Op.Mult1 or R5900Op.Multu1 or R5900Op.Div1 or R5900Op.Divu1
                => $"{mn} {Reg(rs)}, {Reg(rt)}",

            // mfhi/mflo
            R5900Op.Mfhi or R5900Op.Mflo or R5900Op.Mfsa or R5900Op.Mfhi1 or R5900Op.Mflo1
                => $"{mn} {Reg(rd)}",
            R5900Op.Mthi or R5900Op.Mtlo or R5900Op.Mtsa or R5900Op.Mthi1 or R5900Op.Mtlo1
                => $"{mn} {Reg(rs)}",

            // syscall / break
            R5900Op.Syscall => ((insn.Word >> 6) & 0xFFFFF) is var scode and not 0
                                ? $"syscall 0x{scode:X5}" : "syscall",
            R5900Op.Break   => "break",
            R5900Op.Sync    => "sync",

            // COP1
            R5900Op.Mfc1 => $"mfc1 {Reg(rt)}, {FpReg(insn.Fs)}",
            R5900Op.Mtc1 => $"mtc1 {Reg(rt)}, {FpReg(insn.Fs)}",
            R5900Op.Cfc1 => $"cfc1 {Reg(rt)}, $fcr{insn.Fs}",
            R5900Op.Ctc1 => $"ctc1 {Reg(rt)}, $fcr{insn.Fs}",
            R5900Op.AddS or R5900Op.SubS or R5900Op.MulS or R5900Op.DivS or
            R5900Op.MaxS or R5900Op.MinS
                => $"{mn[..^1]}.s {FpReg(insn.Fd)}, {FpReg(insn.Fs)}, {FpReg(insn.Ft)}",
            R5900Op.SqrtS or R5900Op.AbsS or R5900Op.MovS or R5900Op.NegS or
            R5900Op.RsqrtS or R5900Op.CvtWS or R5900Op.CvtSW
                => $"{(mn.StartsWith("cvt") ? $"cvt.{mn[3]}.{mn[4]}" : mn[..^1] + ".s")} {FpReg(insn.Fd)}, {FpReg(insn.Fs)}",
            R5900Op.CEq or R5900Op.CLt or R5900Op.CLe
                => $"c.{mn.Substring(1)}.s {FpReg(insn.Fs)}, {FpReg(insn.Ft)}",

            // COP0
            R5900Op.Mfc0 => $"mfc0 {Reg(rt)}, $c0_{rd}",
            R5900Op.Mtc0 => $"mtc0 {Reg(rt)}, $c0_{rd}",
            R5900Op.Ei   => "ei",
            R5900Op.Di   => "di",
            R5900Op.Eret => "eret",

            // COP2
            R5900Op.Qmfc2 => $"qmfc2 {Reg(rt)}, {VuReg(insn.Fs)}",
            R5900Op.Qmtc2 => $"qmtc2 {Reg(rt)}, {VuReg(insn.Fs)}",
            R5900Op.Cfc2  => $"cfc2 {Reg(rt)}, $vi{insn.Fs}",
            R5900Op.Ctc2  => $"ctc2 {Reg(rt)}, $vi{insn.Fs}",

            _ => insn.Op == R5900Op.Invalid
                 ? $".word 0x{insn.Word:X8}"
                 : $"{mn} {Reg(rd)}, {Reg(rs)}, {Reg(rt)}", // fallback
        };
    }
}
