namespace Castaway.ElfTools.Elf
{
    /// <summary>
    /// Represents a single decoded R5900 instruction (32-bit opcode) with convenient field accessors.
    /// </summary>
    public readonly struct R5900Insn
    {
        /// <summary>
        /// Pc is kept because branch and jump targets are computed relative to the instruction's
        /// own address.
        /// </summary>
        public readonly uint Pc;          // Program Counter (Virtual Address where instruction sits)
        public readonly uint Word;        // Raw 32-bit opcode word
        public readonly R5900Op Op;       // Decoded classification

        public R5900Insn(uint pc, uint word, R5900Op op)
        {
            Pc = pc;
            Word = word;
            Op = op;
        }

        // -- Standard MIPS Register Fields --
        public uint Rs => (Word >> 21) & 0x1Fu;       // Source register 1
        public uint Rt => (Word >> 16) & 0x1Fu;       // Source register 2 / Destination
        public uint Rd => (Word >> 11) & 0x1Fu;       // Destination register (R-type)
        /// <summary>
        /// Bits 10:6; for COP1 this is the fd field.
        /// </summary>
        public uint Sa => (Word >> 6) & 0x1Fu;        // Shift amount / COP1 fd
        public uint Fs => Rd;                         // COP1 fs alias (same bit range 15:11)
        public uint Ft => Rt;                         // COP1 ft alias (same bit range 20:16)
        public uint Fd => Sa;                         // COP1 fd alias (same bit range 10:6)

        /// <summary>
        /// Sign-extended: 0xFFFC is -4. BranchTarget adds Simm &lt;&lt; 2 to Pc + 4, so Pc
        /// 0x00100000 with 0xFFFC gives 0x00100004 - 16 = 0x000FFFF4. JumpTarget keeps the top 4
        /// bits of Pc + 4: Pc 0x00100000 with field 0x040000 gives 0x00100000.
        /// </summary>
        public short Simm => (short)(Word & 0xFFFFu);   // Signed 16-bit immediate
        public ushort Uimm => (ushort)(Word & 0xFFFFu); // Unsigned 16-bit immediate

        // -- Address Calculation Helpers --

        /// <summary>
        /// For J/JAL: 26-bit target << 2, combined with top 4 bits of PC+4.
        /// </summary>
        public uint JumpTarget => ((Pc + 4) & 0xF0000000u) | ((Word & 0x03FFFFFFu) << 2);

        /// <summary>
        /// For BEQ/BNE/BGTZ/BLEZ/REGIMM: 16-bit offset <<2, added to PC+4.
        /// </summary>
        public uint BranchTarget => (uint)((Pc + 4) + (Simm << 2));

        // -- VU0 COP2 Lower-Instruction Destination Masks & Bits --
        public uint Dest => (Word >> 21) & 0x0Fu;     // 4-bit Dest Mask (bits 24:21)
        /// <summary>
        /// Overlaps Dest (bits 24:21); which reading applies depends on the instruction.
        /// </summary>
        public uint Fsf => (Word >> 21) & 0x03u;      // Element of Fs (bits 22:21)
        public uint Ftf => (Word >> 23) & 0x03u;      // Element of Ft (bits 24:23)
        public uint Bc => Word & 0x03u;               // VU0 Destination component code (00=x, 01=y, 10=z, 11=w)

        /// <summary>
        /// Both are derived from Op through R5900Decoder, not from the raw word.
        /// </summary>
        public bool HasDelaySlot => R5900Decoder.HasDelaySlot(Op);
        public FlowType Flow => R5900Decoder.GetFlow(Op);

        /// <summary>
        /// Branch-likely instructions count as branches too.
        /// </summary>
        public bool IsBranch => Flow == FlowType.Branch || Flow == FlowType.BranchLikely;
        public bool IsBranchLikely => Flow == FlowType.BranchLikely;
        public bool IsCall => Flow == FlowType.Call || Flow == FlowType.CallRegister;
        public bool IsJump => Flow == FlowType.Jump || Flow == FlowType.JumpRegister;
        /// <summary>
        /// Only jr through $31 counts as a return; jr through any other register does not.
        /// </summary>
        public bool IsReturn => (Op == R5900Op.Jr) && (Rs == 31);

        /// <summary>
        /// Lwc1 and Lqc2 count as loads although they write coprocessor registers; use WrittenGpr
        /// to tell whether a GPR changes.
        /// </summary>
        public bool IsLoad => Op is R5900Op.Ldl or R5900Op.Ldr or R5900Op.Lq or R5900Op.Lb or R5900Op.Lh or R5900Op.Lwl or R5900Op.Lw or R5900Op.Lbu or R5900Op.Lhu or R5900Op.Lwr or R5900Op.Lwu or R5900Op.Lwc1 or R5900Op.Lqc2 or R5900Op.Ld;
        public bool IsStore => Op is R5900Op.Sq or R5900Op.Sb or R5900Op.Sh or R5900Op.Swl or R5900Op.Sw or R5900Op.Sdl or R5900Op.Sdr or R5900Op.Swr or R5900Op.Swc1 or R5900Op.Sqc2 or R5900Op.Sd;

        /// <summary>
        /// Returns the general-purpose register index written by this instruction (or 0 if none/$zero).
        /// </summary>
        public uint WrittenGpr
        {
            get
            {
                // Primary opcode bits 31:26. Under SPECIAL (0) and MMI (28), the written register
                // is rd unless listed below. For other opcodes, I-type writers and loads give rt,
                // linking branches and JAL give 31, and everything else, including stores, gives
                // 0.
                uint opcode = (Word >> 26) & 0x3Fu;
                if (opcode == 0 || opcode == 28) // SPECIAL (R-type) or MMI
                {
                    // The listed ops write only HI/LO, SA or nothing, so they report 0; Jalr is
                    // not listed and reports rd, its link register.
                    return Op switch
                    {
                        R5900Op.Jr or R5900Op.Syscall or R5900Op.Break or R5900Op.Sync or
                        R5900Op.Mthi or R5900Op.Mtlo or R5900Op.Div or R5900Op.Divu or R5900Op.Mtsa or
                        R5900Op.Tge or R5900Op.Tgeu or R5900Op.Tlt or R5900Op.Tltu or R5900Op.Teq or R5900Op.Tne or
                        R5900Op.Mthi1 or R5900Op.Mtlo1 or R5900Op.Div1 or R5900Op.Divu1 or
                        R5900Op.Pmthl or R5900Op.Pmthi or R5900Op.Pmtlo
                            => 0,
                        _ => Rd
                    };
                }
                else
                {
                    // Other non-special primary opcodes
                    return Op switch
                    {
                        // I-type arithmetic/logic, loads and coprocessor moves
                        R5900Op.Addi or R5900Op.Addiu or R5900Op.Slti or R5900Op.Sltiu or
                        R5900Op.Andi or R5900Op.Ori or R5900Op.Xori or R5900Op.Lui or
                        R5900Op.Daddi or R5900Op.Daddiu or
                        R5900Op.Ldl or R5900Op.Ldr or R5900Op.Lq or R5900Op.Lb or R5900Op.Lh or
                        R5900Op.Lwl or R5900Op.Lw or R5900Op.Lbu or R5900Op.Lhu or R5900Op.Lwr or
                        R5900Op.Lwu or R5900Op.Ll or R5900Op.Ld or R5900Op.Sc or R5900Op.Mfc0 or
                        R5900Op.Mfc1 or R5900Op.Cfc1 or R5900Op.Qmfc2 or R5900Op.Cfc2 
                            => Rt,

                        // Linking branches & JAL
                        R5900Op.Bltzal or R5900Op.Bgezal or R5900Op.Bltzall or R5900Op.Bgezall 
                            => 31,
                        R5900Op.Jal => 31,

                        _ => 0
                    };
                }
            }
        }

        /// <summary>
        /// The text comes from R5900Decoder.Disassemble.
        /// </summary>
        public override string ToString() => R5900Decoder.Disassemble(this);
    }
}
