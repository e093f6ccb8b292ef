using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Castaway.ElfTools.Elf
{
    /// <summary>
    /// VU1 (Vector Unit 1) assembly decoder for the Playstation 2.
    /// Decodes 64-bit bundles (an upper and a lower 32-bit instruction word).
    /// </summary>
    public static class Vu1Disassembler
    {
        #region Constants

        /// <summary>
        /// Indexed 0–3; every caller masks its index to two bits (fcode &amp; 3, ebit, fbit), so
        /// lookups stay within the array.
        /// </summary>
        private static readonly string[] BcSuffix = { "x", "y", "z", "w" };

        #endregion

        #region Public API

        /// <summary>
        /// Formats a 64-bit VU1 bundle as human-readable text.
        /// Output example:
        ///   [000] [IE] ITOF12.xyzw vf2, vf1       | LOI 1 (0x3F800000)
        /// </summary>
        public static string FormatBundle(int index, uint upper, uint lower)
        {
            // Bits 31 down to 27 map to I, E, M, D, T in that order; for example, upper 0xC0000000
            // gives the prefix "[IE] ".
            var isLoi = (upper & 0x80000000u) != 0;
            var isE = (upper & 0x40000000u) != 0;
            var isM = (upper & 0x20000000u) != 0;
            var isD = (upper & 0x10000000u) != 0;
            var isT = (upper & 0x08000000u) != 0;

            var flags = new List<string>(5);
            if (isLoi) flags.Add("I");
            if (isE) flags.Add("E");
            if (isM) flags.Add("M");
            if (isD) flags.Add("D");
            if (isT) flags.Add("T");

            string prefix = flags.Count > 0 ? $"[{string.Concat(flags)}] " : "";
            string upperText = DecodeUpper(upper);
            string lowerText = isLoi
                ? $"LOI {BitConverter.UInt32BitsToSingle(lower):G9} (0x{lower:X8})"
                : DecodeLower(lower, index * 8);

            // The upper text fills a left-aligned 26-character column so the lower column lines
            // up; the index is padded to three digits and grows wider past 999.
            return $"[{index:D3}] {prefix}{upperText,-26} | {lowerText}";
        }

        /// <summary>
        /// Decodes the Upper Instruction Word (FMAC / FDIV Unit).
        /// </summary>
        public static string DecodeUpper(uint upper)
        {
            // Layout: dest in bits 21–24, ft in 16–20, fs in 11–15, fd in 6–10, function code in
            // 0–5.
            var dest = (upper >> 21) & 0xF;
            var ft = (upper >> 16) & 0x1F;
            var fs = (upper >> 11) & 0x1F;
            var fd = (upper >> 6) & 0x1F;
            var fcode = upper & 0x3F;

            string destMask = FormatDestMask(dest);

            // The 0x7FFFFFF mask keeps bits 0–26, so flag bits don't stop a word from printing as
            // NOP.
            if ((upper & 0x7FFFFFF) == 0x2FF) return "NOP";

            // Codes 60–63 switch to the second table, where fd becomes part of the opcode and only
            // fs and ft are printed as operands. For example, fd = 4 with fcode 0x3E gives (4 <<
            // 2) | 2 = 0x12, which prints ITOF12. Below 60 the function code alone selects the
            // instruction, and in groups of four its low two bits pick the broadcast component, so
            // 0x09 prints MADDy.
            if (fcode >= 60)
            {
                // Special ADDA / SUBA / MADDA / MSUBA encoding uses combined fcode/bc width
                var specialCode = ((upper >> 4) & 0x7C) | (upper & 0x3);
                var bc = BcSuffix[fcode & 0x3];

                // Codes absent from this table print VU_UPPER_FD with the combined code.
                return specialCode switch
                {
                    // ADDA
                    0x00 or 0x01 or 0x02 or 0x03 => $"ADDA{bc}{destMask} ACC, vf{fs}, vf{ft}",
                    0x04 or 0x05 or 0x06 or 0x07 => $"SUBA{bc}{destMask} ACC, vf{fs}, vf{ft}",
                    0x08 or 0x09 or 0x0A or 0x0B => $"MADDA{bc}{destMask} ACC, vf{fs}, vf{ft}",
                    0x0C or 0x0D or 0x0E or 0x0F => $"MSUBA{bc}{destMask} ACC, vf{fs}, vf{ft}",

                    // Conversions
                    0x10 => $"ITOF0{destMask} vf{ft}, vf{fs}",
                    0x11 => $"ITOF4{destMask} vf{ft}, vf{fs}",
                    0x12 => $"ITOF12{destMask} vf{ft}, vf{fs}",
                    0x13 => $"ITOF15{destMask} vf{ft}, vf{fs}",
                    0x14 => $"FTOI0{destMask} vf{ft}, vf{fs}",
                    0x15 => $"FTOI4{destMask} vf{ft}, vf{fs}",
                    0x16 => $"FTOI12{destMask} vf{ft}, vf{fs}",
                    0x17 => $"FTOI15{destMask} vf{ft}, vf{fs}",

                    // MULA
                    0x18 or 0x19 or 0x1A or 0x1B => $"MULA{bc}{destMask} ACC, vf{fs}, vf{ft}",
                    0x1C => $"MULAq{destMask} ACC, vf{fs}, Q",
                    0x1D => $"ABS{destMask} vf{ft}, vf{fs}",
                    0x1E => $"MULAi{destMask} ACC, vf{fs}, I",
                    0x1F => $"CLIPw.xyz vf{fs}, vf{ft}w",

                    0x20 => $"ADDAq{destMask} ACC, vf{fs}, Q",
                    0x21 => $"MADDAq{destMask} ACC, vf{fs}, Q",
                    0x22 => $"ADDAi{destMask} ACC, vf{fs}, I",
                    0x23 => $"MADDAi{destMask} ACC, vf{fs}, I",
                    0x24 => $"SUBAq{destMask} ACC, vf{fs}, Q",
                    0x25 => $"MSUBAq{destMask} ACC, vf{fs}, Q",
                    0x26 => $"SUBAi{destMask} ACC, vf{fs}, I",
                    0x27 => $"MSUBAi{destMask} ACC, vf{fs}, I",

                    0x28 => $"ADDA{destMask} ACC, vf{fs}, vf{ft}",
                    0x29 => $"MADDA{destMask} ACC, vf{fs}, vf{ft}",
                    0x2A => $"MULA{destMask} ACC, vf{fs}, vf{ft}",
                    0x2C => $"SUBA{destMask} ACC, vf{fs}, vf{ft}",
                    0x2D => $"MSUBA{destMask} ACC, vf{fs}, vf{ft}",
                    0x2E => $"OPMULA.xyz ACC, vf{fs}, vf{ft}",
                    0x2F => $"NOP",

                    _ => $"VU_UPPER_FD(0x{specialCode:X2})",
                };
            }

            // General COP2 upper instructions
            return fcode switch
            {
                0x00 or 0x01 or 0x02 or 0x03 => $"ADD{BcSuffix[fcode & 3]}{destMask} vf{fd}, vf{fs}, vf{ft}",
                0x04 or 0x05 or 0x06 or 0x07 => $"SUB{BcSuffix[fcode & 3]}{destMask} vf{fd}, vf{fs}, vf{ft}",
                0x08 or 0x09 or 0x0A or 0x0B => $"MADD{BcSuffix[fcode & 3]}{destMask} vf{fd}, vf{fs}, vf{ft}",
                0x0C or 0x0D or 0x0E or 0x0F => $"MSUB{BcSuffix[fcode & 3]}{destMask} vf{fd}, vf{fs}, vf{ft}",
                0x10 or 0x11 or 0x12 or 0x13 => $"MAX{BcSuffix[fcode & 3]}{destMask} vf{fd}, vf{fs}, vf{ft}",
                0x14 or 0x15 or 0x16 or 0x17 => $"MINI{BcSuffix[fcode & 3]}{destMask} vf{fd}, vf{fs}, vf{ft}",
                0x18 or 0x19 or 0x1A or 0x1B => $"MUL{BcSuffix[fcode & 3]}{destMask} vf{fd}, vf{fs}, vf{ft}",
                0x1C => $"MULq{destMask} vf{fd}, vf{fs}, Q",
                0x1D => $"MAXi{destMask} vf{fd}, vf{fs}, I",
                0x1E => $"MULi{destMask} vf{fd}, vf{fs}, I",
                0x1F => $"MINIi{destMask} vf{fd}, vf{fs}, I",

                0x20 => $"ADDq{destMask} vf{fd}, vf{fs}, Q",
                0x21 => $"MADDq{destMask} vf{fd}, vf{fs}, Q",
                0x22 => $"ADDi{destMask} vf{fd}, vf{fs}, I",
                0x23 => $"MADDi{destMask} vf{fd}, vf{fs}, I",
                0x24 => $"SUBq{destMask} vf{fd}, vf{fs}, Q",
                0x25 => $"MSUBq{destMask} vf{fd}, vf{fs}, Q",
                0x26 => $"SUBi{destMask} vf{fd}, vf{fs}, I",
                0x27 => $"MSUBi{destMask} vf{fd}, vf{fs}, I",

                0x28 => $"ADD{destMask} vf{fd}, vf{fs}, vf{ft}",
                0x29 => $"MADD{destMask} vf{fd}, vf{fs}, vf{ft}",
                0x2A => $"MUL{destMask} vf{fd}, vf{fs}, vf{ft}",
                0x2B => $"MAX{destMask} vf{fd}, vf{fs}, vf{ft}",
                0x2C => $"SUB{destMask} vf{fd}, vf{fs}, vf{ft}",
                0x2D => $"MSUB{destMask} vf{fd}, vf{fs}, vf{ft}",
                0x2E => $"OPMSUB.xyz vf{fd}, vf{fs}, vf{ft}",
                0x2F => $"MINI{destMask} vf{fd}, vf{fs}, vf{ft}",

                _ => $"VU_UPPER(0x{fcode:X2})",
            };
        }

        /// <summary>
        /// Decodes the Lower Instruction Word (Integer ALU, Memory Access, Branch, FCAND).
        /// </summary>
        public static string DecodeLower(uint lower, int bytePc)
        {
            // NOP encoding: 0x00000000 and 0x8000033C are non-effective lower NOPs
            if (lower == 0x8000033C || lower == 0x00000000) return "NOP";

            // The opcode is the top seven bits (25–31); the other fields sit where they do in the
            // upper word.
            var opcode = (lower >> 25) & 0x7F;
            var dest = (lower >> 21) & 0xF;
            var ft = (lower >> 16) & 0x1F;
            var fs = (lower >> 11) & 0x1F;
            var fd = (lower >> 6) & 0x1F;

            var immS11 = SignExtend11((int)(lower & 0x7FF));
            // The signed 11-bit offset counts bundles from the bundle after this one, and the byte
            // result is masked into 0–0x3FF8 on an eight-byte boundary. Index 10 (bytePc 80) with
            // offset -3 gives 80 + 8 - 24 = 64, printed 0x0040. Index 0 with offset -2 gives -8,
            // which the mask wraps to 0x3FF8. immS11 also serves as the load/store displacement.
            var branchTarget = (bytePc + 8 + (immS11 * 8)) & 0x3FF8;
            var destMask = FormatDestMask(dest);

            // IADDIU and ISUBIU build an unsigned 15-bit immediate by placing bits 21–24 above the
            // low 11 bits; dest field 1 with low bits 0x005 gives 0x805, printed as 2053. The FC*
            // forms show the low 24 bits and the FS* forms the low 12 bits, in hex.
            return opcode switch
            {
                0x00 => $"LQ{destMask} vf{ft}, {immS11}(vi{fs})",
                0x01 => $"SQ{destMask} vf{fs}, {immS11}(vi{ft})",
                0x04 => $"ILW{destMask} vi{ft}, {immS11}(vi{fs})",
                0x05 => $"ISW{destMask} vi{ft}, {immS11}(vi{fs})",
                0x08 => $"IADDIU vi{ft}, vi{fs}, {(((lower >> 21) & 0xF) << 11) | (lower & 0x7FF)}",
                0x09 => $"ISUBIU vi{ft}, vi{fs}, {(((lower >> 21) & 0xF) << 11) | (lower & 0x7FF)}",

                0x10 => $"FCEQ vi01, 0x{lower & 0xFFFFFF:X6}",
                0x11 => $"FCSET 0x{lower & 0xFFFFFF:X6}",
                0x12 => $"FCAND vi01, 0x{lower & 0xFFFFFF:X6}",
                0x13 => $"FCOR vi01, 0x{lower & 0xFFFFFF:X6}",

                0x15 => $"FSSET 0x{lower & 0xFFF:X3}",
                0x16 => $"FSAND vi{ft}, 0x{lower & 0xFFF:X3}",
                0x17 => $"FSOR vi{ft}, 0x{lower & 0xFFF:X3}",
                0x18 => $"FMEQ vi{ft}, vi{fs}",
                0x1A => $"FMAND vi{ft}, vi{fs}",
                0x1B => $"FMOR vi{ft}, vi{fs}",
                0x1C => $"FCGET vi{ft}",

                0x20 => $"B 0x{branchTarget:X4}",
                0x21 => $"BAL vi{ft}, 0x{branchTarget:X4}",
                0x24 => $"JR vi{fs}",
                0x25 => $"JALR vi{ft}, vi{fs}",

                0x28 => $"IBEQ vi{ft}, vi{fs}, 0x{branchTarget:X4}",
                0x29 => $"IBNE vi{ft}, vi{fs}, 0x{branchTarget:X4}",
                0x2C => $"IBLTZ vi{fs}, 0x{branchTarget:X4}",
                0x2D => $"IBGTZ vi{fs}, 0x{branchTarget:X4}",
                0x2E => $"IBLEZ vi{fs}, 0x{branchTarget:X4}",
                0x2F => $"IBGEZ vi{fs}, 0x{branchTarget:X4}",

                0x40 => DecodeLower40(lower, destMask, fd, fs, ft),
                _ => $"VU_LOWER(0x{lower:X8})",
            };
        }

        /// <summary>
        /// Low six bits below 0x3C select an integer ALU form. In that form IADDI takes the fd
        /// field as a signed 5-bit immediate from -16 to 15, so fd 0x1F prints -1. Codes at 0x3C
        /// and above use the second table.
        /// </summary>
        private static string DecodeLower40(uint lower, string mask, uint fd, uint fs, uint ft)
        {
            var code = lower & 0x3F;

            if (code < 0x3C)
            {
                // Integer ALU instructions: 0x30 - 0x35
                var imm5 = SignExtend5((int)fd);
                return code switch
                {
                    0x30 => $"IADD vi{fd}, vi{fs}, vi{ft}",
                    0x31 => $"ISUB vi{fd}, vi{fs}, vi{ft}",
                    0x32 => $"IADDI vi{ft}, vi{fs}, {imm5}",
                    0x34 => $"IAND vi{fd}, vi{fs}, vi{ft}",
                    0x35 => $"IOR vi{fd}, vi{fs}, vi{ft}",
                    _ => $"VU_L40(0x{code:X2})"
                };
            }

            // This packs the fd field in bits 2–6 over the low two bits, as in DecodeUpper; for
            // example, fd 0x0E with low bits 00 gives 0x38, DIV.
            var lowerMemCode = ((lower >> 4) & 0x7Cu) | (lower & 0x3u);
            // Both two-bit selectors overlap the dest field. For example, bits 21–24 = 0b0110 give
            // ebit 2 (z) and fbit 1 (y), so DIV prints vf{fs}z and vf{ft}y.
            var ebit = (lower >> 21) & 0x3u;
            var fbit = (lower >> 23) & 0x3u;

            return lowerMemCode switch
            {
                0x30 => $"MOVE{mask} vf{ft}, vf{fs}",
                0x31 => $"MR32{mask} vf{ft}, vf{fs}",
                0x34 => $"LQI{mask} vf{ft}, (vi{fs}++)",
                0x35 => $"SQI{mask} vf{fs}, (vi{ft}++)",
                0x36 => $"LQD{mask} vf{ft}, (--vi{fs})",
                0x37 => $"SQD{mask} vf{fs}, (--vi{ft})",
                0x38 => $"DIV Q, vf{fs}{BcSuffix[ebit]}, vf{ft}{BcSuffix[fbit]}",
                0x39 => $"SQRT Q, vf{ft}{BcSuffix[fbit]}",
                0x3A => $"RSQRT Q, vf{fs}{BcSuffix[ebit]}, vf{ft}{BcSuffix[fbit]}",
                0x3B => $"WAITQ",
                0x3C => $"MTIR vi{ft}, vf{fs}{BcSuffix[ebit]}",
                0x3D => $"MFIR{mask} vf{ft}, vi{fs}",
                0x3E => $"ILWR{mask} vi{ft}, (vi{fs})",
                0x3F => $"ISWR{mask} vi{ft}, (vi{fs})",
                0x40 => $"RINIT R, vf{fs}{BcSuffix[ebit]}",
                0x41 => $"RGET{mask} vf{ft}, R",
                0x42 => $"RNEXT{mask} vf{ft}, R",
                0x43 => $"RXOR R, vf{fs}{BcSuffix[ebit]}",
                0x64 => $"MFP{mask} vf{ft}, P",
                0x68 => $"XTOP vi{ft}",
                0x69 => $"XITOP vi{ft}",
                0x6C => $"XGKICK vi{fs}",
                0x70 => $"ESADD P, vf{fs}",
                0x71 => $"ERSADD P, vf{fs}",
                0x72 => $"ELENG P, vf{fs}",
                0x73 => $"ERLENG P, vf{fs}",
                0x74 => $"EATANxy P, vf{fs}",
                0x75 => $"EATANxz P, vf{fs}",
                0x76 => $"ESUM P, vf{fs}",
                0x78 => $"ESQRT P, vf{fs}{BcSuffix[ebit]}",
                0x79 => $"ERSQRT P, vf{fs}{BcSuffix[ebit]}",
                0x7A => $"ERCPR P, vf{fs}{BcSuffix[ebit]}",
                0x7B => $"WAITP",
                0x7C => $"ESIN P, vf{fs}{BcSuffix[ebit]}",
                0x7D => $"EATAN P, vf{fs}{BcSuffix[ebit]}",
                0x7E => $"EEXP P, vf{fs}{BcSuffix[ebit]}",
                _ => $"VU_LFD(0x{lowerMemCode:X2})"
            };
        }

        /// <summary>
        /// Formats dest mask like ".xyzw", ".xyz", ".xw" etc.
        /// </summary>
        public static string FormatDestMask(uint dest)
        {
            if (dest == 0xF) return ".xyzw";
            if (dest == 0x0) return "";

            // Bit 3 is x down to bit 0 is w; for example, 0b1001 gives ".xw".
            var parts = new StringBuilder(4);
            if ((dest & 8) != 0) parts.Append('x');
            if ((dest & 4) != 0) parts.Append('y');
            if ((dest & 2) != 0) parts.Append('z');
            if ((dest & 1) != 0) parts.Append('w');
            return "." + parts.ToString();
        }

        /// <summary>
        /// Sign-extends an 11-bit value to 32-bit signed int.
        /// </summary>
        public static int SignExtend11(int v)
        {
            // Bit 10 is the sign: 0x3FF stays 1023, 0x400 becomes -1024, and 0x7FF becomes -1.
            if ((v & 0x400) == 0) return v & 0x7FF;
            // Padding with negative power of two on top
            return v | unchecked((int)0xFFFFF800);
        }

        /// <summary>
        /// Sign-extends a 5-bit value to 32-bit signed int.
        /// </summary>
        public static int SignExtend5(int v)
        {
            // Bit 4 is the sign: 0x0F stays 15, 0x10 becomes -16, and 0x1F becomes -1.
            if ((v & 0x10) == 0) return v & 0x1F;
            return v | unchecked((int)0xFFFFFFE0);
        }

        #endregion
    }
}
