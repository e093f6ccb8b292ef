using System;

namespace Castaway.ElfTools.Elf
{
    /// <summary>
    /// Represents an ELF32 Program Header (Segment) of type PT_LOAD or others.
    /// </summary>
    public sealed class ElfProgramHeader
    {
        public uint Type { get; set; }          // p_type    (1 = PT_LOAD)
        public uint FileOffset { get; set; }    // p_offset
        public uint VAddr { get; set; }         // p_vaddr
        public uint PAddr { get; set; }         // p_paddr
        /// <summary>
        /// FileSize counts only the bytes present in the file; MemSize may be larger, with the rest
        /// zero-filled when loaded.
        /// </summary>
        public uint FileSize { get; set; }      // p_filesz
        public uint MemSize { get; set; }       // p_memsz
        public uint Flags { get; set; }         // p_flags
        public uint Align { get; set; }         // p_align

        /// <summary>
        /// Only PT_LOAD segments are used for address mapping, and ContainsVAddr bounds by
        /// FileSize, so the zero-filled tail is never matched.
        /// </summary>
        public bool IsLoad => Type == 1;

        /// <summary>
        /// Returns true if the given Virtual Address falls within this segment's memory range.
        /// </summary>
        public bool ContainsVAddr(uint vaddr) => vaddr >= VAddr && vaddr < (VAddr + FileSize);
    }
}
