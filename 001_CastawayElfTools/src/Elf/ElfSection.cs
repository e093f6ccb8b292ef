using System;

namespace Castaway.ElfTools.Elf
{
    /// <summary>
    /// Represents an ELF32 Section Header (e.g. .text, .rodata, .data, .bss).
    /// </summary>
    public sealed class ElfSection
    {
        /// <summary>
        /// Position in the section header table, matched against e_shstrndx.
        /// </summary>
        public int Index { get; set; }
        public uint Type { get; set; }          // sh_type   (1 = PROGBITS, 8 = NOBITS)
        public uint Flags { get; set; }         // sh_flags  (2 = ALLOC, 4 = EXECINSTR, 1 = WRITE)
        public uint VAddr { get; set; }         // sh_addr
        public uint FileOffset { get; set; }    // sh_offset
        public uint Size { get; set; }          // sh_size
        public uint Link { get; set; }          // sh_link
        public uint Info { get; set; }          // sh_info
        public uint AddrAlign { get; set; }     // sh_addralign
        public uint EntSize { get; set; }       // sh_entsize
        /// <summary>
        /// Stays empty if the section name string table is missing or out of range.
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// NOBITS sections have no file bytes, so the reader never maps them to file offsets, yet
        /// ContainsVAddr still matches them by Size.
        /// </summary>
        public bool IsNoBits => Type == 8;      // SHT_NOBITS (.bss, .sbss)

        /// <summary>
        /// Returns true if the given Virtual Address falls within this section's memory range.
        /// </summary>
        public bool ContainsVAddr(uint vaddr) => vaddr >= VAddr && vaddr < (VAddr + Size);

        /// <summary>
        /// Returns true if this section contains executable instructions (text segment or vutext).
        /// </summary>
        public bool IsExecutable => (Flags & 0x4) != 0; // SHF_EXECINSTR
    }
}
