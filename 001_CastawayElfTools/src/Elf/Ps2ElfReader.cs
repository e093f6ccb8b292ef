/*
 * Loads a whole ELF32 little-endian file into memory once, parses its program and section headers,
 * and answers reads by virtual address. The constructor reads the bytes and calls Parse, which
 * fills ProgramHeaders, Sections, the section names and the four named-section shortcuts; every
 * later query works on those lists and on the same byte array. Address lookups first fold
 * KSEG0/KSEG1 addresses with NormalizeAddress, then map through PT_LOAD segments before falling
 * back to non-NOBITS sections. The typed readers go through VAddrToFileOffset, so an unmapped
 * address throws, while ReadAsciiZ and IsVAddrValid use the non-throwing TryVAddrToFileOffset.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Castaway.ElfTools.Elf
{
    /// <summary>
    /// High-performance ELF32 little-endian parser and virtual-address memory mapper tailored for PS2 EE modules (MIPS/COP1/COP2).
    /// Supports program headers, section headers, and instant VAddr to file-offset resolution.
    /// </summary>
    public sealed class Ps2ElfReader
    {
        /// <summary>
        /// Whole file contents, read once in the constructor; every file offset computed by this
        /// class indexes into this array.
        /// </summary>
        private readonly byte[] _rawBytes;

        public string FilePath { get; }
        public uint EntryPoint { get; private set; }
        public List<ElfProgramHeader> ProgramHeaders { get; } = new();
        public List<ElfSection> Sections { get; } = new();

        /// <summary>
        /// Null when no section has that exact name, or when the section header table was not
        /// parsed at all.
        /// </summary>
        public ElfSection? TextSection { get; private set; }
        public ElfSection? RodataSection { get; private set; }
        public ElfSection? DataSection { get; private set; }
        public ElfSection? BssSection { get; private set; }

        /// <summary>
        /// Reading and parsing happen eagerly, so a missing file or a malformed header fails here
        /// rather than on a later read.
        /// </summary>
        public Ps2ElfReader(string filePath)
        {
            FilePath = filePath;
            _rawBytes = File.ReadAllBytes(filePath);
            Parse();
        }

        /// <summary>
        /// Helper to locate SLUS_216.64 anywhere near the tools directory.
        /// </summary>
        public static string FindDefaultElfPath(string? explicitPath = null)
        {
            // An explicit path wins only if that file exists; a path that does not exist falls
            // through to the search below without an error.
            if (!string.IsNullOrWhiteSpace(explicitPath) && File.Exists(explicitPath))
                return Path.GetFullPath(explicitPath);

            // Relative locations tried under each directory on the way up from the starting
            // points.
            string[] searchNames = [
                Path.Combine("Data", "DVD", "SLUS_216.64"),
                Path.Combine("Game Data", "DVD", "SLUS_216.64")
            ];

            // Searches upward from both the current directory and the application base directory,
            // in that order, so a copy near the working directory is found first.
            string[] cwds = [ Directory.GetCurrentDirectory(), AppContext.BaseDirectory ];
            foreach (var dir in cwds)
            {
                if (string.IsNullOrEmpty(dir)) continue;
                var d = new DirectoryInfo(dir);
                // Climbs until DirectoryInfo.Parent returns null at the root, trying both relative
                // names at each level.
                while (d != null)
                {
                    foreach (var sub in searchNames)
                    {
                        string p = Path.Combine(d.FullName, sub);
                        if (File.Exists(p))
                            return Path.GetFullPath(p);
                    }
                    d = d.Parent;
                }
            }

            // Last resort: a recursive search below the current directory, returning the first
            // match in enumeration order.
            string? fallback = Directory.GetFiles(".", "SLUS_216.64", SearchOption.AllDirectories).FirstOrDefault();
            if (fallback != null) return Path.GetFullPath(fallback);

            throw new FileNotFoundException("Could not find SLUS_216.64. Please specify with --elf <path>.");
        }

        private void Parse()
        {
            var span = _rawBytes.AsSpan();
            // 52 bytes is the size of the ELF32 file header, so every fixed-offset header read
            // below stays in bounds.
            if (span.Length < 52)
                throw new InvalidDataException("File is too small to be a valid ELF32.");

            // Magic: 0x7F 'E' 'L' 'F'
            if (span[0] != 0x7F || span[1] != 'E' || span[2] != 'L' || span[3] != 'F')
                throw new InvalidDataException("Invalid ELF magic header.");

            // EI_CLASS 1 is ELFCLASS32 and EI_DATA 1 is little-endian; anything else is rejected
            // because every read below assumes 32-bit little-endian fields.
            byte elfClass = span[4];
            byte data = span[5];
            if (elfClass != 1 || data != 1)
                throw new InvalidDataException($"Unsupported ELF class {elfClass} or data encoding {data}.");

            // Read ELF32 Header (52 bytes)
            EntryPoint = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(0x18, 4));
            // Offsets follow the ELF32 header layout, e.g. e_phoff at 0x1C, e_phnum at 0x2C and
            // e_shstrndx at 0x32.
            uint e_phoff = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(0x1C, 4));
            uint e_shoff = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(0x20, 4));
            ushort e_phentsize = BinaryPrimitives.ReadUInt16LittleEndian(span.Slice(0x2A, 2));
            ushort e_phnum = BinaryPrimitives.ReadUInt16LittleEndian(span.Slice(0x2C, 2));
            ushort e_shentsize = BinaryPrimitives.ReadUInt16LittleEndian(span.Slice(0x2E, 2));
            ushort e_shnum = BinaryPrimitives.ReadUInt16LittleEndian(span.Slice(0x30, 2));
            ushort e_shstrndx = BinaryPrimitives.ReadUInt16LittleEndian(span.Slice(0x32, 2));

            // 1. Read Program Headers (Segments)
            for (int i = 0; i < e_phnum; i++)
            {
                // Entry i starts at e_phoff + i * e_phentsize; e.g. with e_phoff 0x34 and an entry
                // size of 32, entry 1 starts at 0x54.
                int pos = (int)(e_phoff + i * e_phentsize);
                // Each entry is read as 32 bytes, so a table cut off by the end of the file ends
                // the loop and keeps the entries already parsed instead of throwing.
                if (pos + 32 > span.Length)
                    break;

                var ph = new ElfProgramHeader
                {
                    Type = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(pos + 0x00, 4)),
                    FileOffset = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(pos + 0x04, 4)),
                    VAddr = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(pos + 0x08, 4)),
                    PAddr = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(pos + 0x0C, 4)),
                    FileSize = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(pos + 0x10, 4)),
                    MemSize = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(pos + 0x14, 4)),
                    Flags = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(pos + 0x18, 4)),
                    Align = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(pos + 0x1C, 4))
                };
                ProgramHeaders.Add(ph);
            }

            // 2. Read Section Headers
            if (e_shoff > 0 && e_shnum > 0 && e_shoff + e_shnum * e_shentsize <= span.Length)
            {
                // Reached only when the table start is nonzero and its whole extent fits in the
                // file; otherwise Sections stays empty and the four section shortcuts stay null.
                for (int i = 0; i < e_shnum; i++)
                {
                    int pos = (int)(e_shoff + i * e_shentsize);
                    // Offset 0 (sh_name) is left out here; it is read in the naming pass once the
                    // string-table section is known.
                    var sh = new ElfSection
                    {
                        Index = i,
                        Type = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(pos + 0x04, 4)),
                        Flags = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(pos + 0x08, 4)),
                        VAddr = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(pos + 0x0C, 4)),
                        FileOffset = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(pos + 0x10, 4)),
                        Size = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(pos + 0x14, 4)),
                        Link = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(pos + 0x18, 4)),
                        Info = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(pos + 0x1C, 4)),
                        AddrAlign = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(pos + 0x20, 4)),
                        EntSize = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(pos + 0x24, 4))
                    };
                    Sections.Add(sh);
                }

                // Resolve section names using .shstrtab
                if (e_shstrndx < Sections.Count)
                {
                    // e_shstrndx selects the section whose bytes hold the section names; its file
                    // offset is the base for every name index.
                    var strTab = Sections[e_shstrndx];
                    int strOffset = (int)strTab.FileOffset;
                    int strSize = (int)strTab.Size;
                    if (strOffset + strSize <= span.Length)
                    {
                        for (int i = 0; i < Sections.Count; i++)
                        {
                            // Each header's first word is sh_name, an offset into the string
                            // table; e.g. nameIdx 0x1B with the table at file offset 0x1000 reads
                            // the name starting at 0x101B.
                            int secPos = (int)(e_shoff + i * e_shentsize);
                            uint nameIdx = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(secPos, 4));
                            // The bound is the file length; a name whose start falls outside the
                            // file keeps its empty default.
                            if (strOffset + nameIdx < span.Length)
                            {
                                Sections[i].Name = ReadAsciiZAt(strOffset + (int)nameIdx);
                            }
                        }
                    }
                }

                // Assign key PS2 sections
                TextSection = Sections.FirstOrDefault(s => s.Name == ".text");
                // Each shortcut takes the first section with that exact name, so a later duplicate
                // in the table is ignored.
                RodataSection = Sections.FirstOrDefault(s => s.Name == ".rodata");
                DataSection = Sections.FirstOrDefault(s => s.Name == ".data");
                BssSection = Sections.FirstOrDefault(s => s.Name == ".bss");
            }
        }

        /// <summary>
        /// Reads up to the next zero byte or the end of the file with no length cap; the terminator
        /// is excluded, and an offset past the end yields an empty string.
        /// </summary>
        private string ReadAsciiZAt(int offset)
        {
            if (offset >= _rawBytes.Length) return string.Empty;
            int end = offset;
            while (end < _rawBytes.Length && _rawBytes[end] != 0)
                end++;
            return Encoding.ASCII.GetString(_rawBytes, offset, end - offset);
        }

        /// <summary>
        /// Normalizes KSEG0/KSEG1 addresses (0x80000000 - 0xBFFFFFFF) to physical addresses (0x00000000 - 0x1FFFFFFF).
        /// </summary>
        public static uint NormalizeAddress(uint vaddr)
        {
            // The low 29 bits are kept; e.g. 0x80123456 and 0xA0123456 both become 0x00123456,
            // while 0x00100000 and anything from 0xC0000000 upward pass unchanged.
            if (vaddr >= 0x80000000 && vaddr < 0xC0000000)
                return vaddr & 0x1FFFFFFF;
            return vaddr;
        }

        /// <summary>
        /// Converts a Virtual Address to a File Offset. Returns false if the address is not file-mapped (e.g. .bss section).
        /// </summary>
        public bool TryVAddrToFileOffset(uint vaddr, out uint fileOffset)
        {
            // Both lookups compare against the normalized address, so a KSEG0/KSEG1 input matches
            // only headers recorded with the folded address range.
            uint normalized = NormalizeAddress(vaddr);

            // Check program headers first (PT_LOAD segments)
            foreach (var ph in ProgramHeaders)
            {
                // The first matching PT_LOAD wins; ContainsVAddr stops at FileSize, so the part of
                // a segment beyond its file bytes does not match here.
                if (ph.IsLoad && ph.ContainsVAddr(normalized))
                {
                    // e.g. a segment with VAddr 0x00100000 at file offset 0x1000 maps address
                    // 0x00100010 to offset 0x1010.
                    fileOffset = ph.FileOffset + (normalized - ph.VAddr);
                    // A segment match whose offset lies past the end of the file returns false
                    // without trying the sections.
                    return fileOffset < _rawBytes.Length;
                }
            }

            // Fallback to sections
            foreach (var sec in Sections)
            {
                // NOBITS sections such as .bss occupy no file bytes, so they are skipped here.
                if (!sec.IsNoBits && sec.ContainsVAddr(normalized))
                {
                    fileOffset = sec.FileOffset + (normalized - sec.VAddr);
                    return fileOffset < _rawBytes.Length;
                }
            }

            // Zero is only a placeholder; callers must check the return value.
            fileOffset = 0;
            return false;
        }

        /// <summary>
        /// Converts a Virtual Address to a File Offset. Throws if address is unmapped in file.
        /// </summary>
        public uint VAddrToFileOffset(uint vaddr)
        {
            // The exception reports the address as passed in, before normalization.
            if (TryVAddrToFileOffset(vaddr, out uint offset))
                return offset;
            throw new ArgumentOutOfRangeException(nameof(vaddr), $"Virtual address 0x{vaddr:X8} does not map to any file section/segment.");
        }

        /// <summary>
        /// True exactly when an in-file offset exists, so callers can probe before using the
        /// throwing readers.
        /// </summary>
        public bool IsVAddrValid(uint vaddr) => TryVAddrToFileOffset(vaddr, out _);

        public bool IsInText(uint vaddr)
        {
            uint norm = NormalizeAddress(vaddr);
            // Any address inside .text counts; otherwise another executable section qualifies,
            // except one named .vutext.
            if (TextSection != null && TextSection.ContainsVAddr(norm))
                return true;
            var secContain = FindSectionContaining(norm);
            return secContain != null && secContain.IsExecutable && secContain.Name != ".vutext";
        }

        public bool IsInRodata(uint vaddr)
        {
            uint norm = NormalizeAddress(vaddr);
            // Only the section named exactly .rodata is checked; data in other read-only sections
            // returns false.
            return RodataSection != null && RodataSection.ContainsVAddr(norm);
        }

        public bool IsInData(uint vaddr)
        {
            uint norm = NormalizeAddress(vaddr);
            return DataSection != null && DataSection.ContainsVAddr(norm);
        }

        public ElfSection? FindSection(string name) => Sections.FirstOrDefault(s => s.Name == name);

        public ElfSection? FindSectionContaining(uint vaddr)
        {
            uint norm = NormalizeAddress(vaddr);
            // Unlike TryVAddrToFileOffset this includes NOBITS sections, so a .bss address is
            // found here even though it has no file offset.
            return Sections.FirstOrDefault(s => s.ContainsVAddr(norm));
        }

        /// <summary>
        /// Reads an aligned Little-Endian UInt32 from the specified virtual address.
        /// </summary>
        public uint ReadUInt32(uint vaddr)
        {
            // Alignment is not checked; an unmapped address throws in VAddrToFileOffset, and a
            // word running past the end of the file makes AsSpan throw.
            uint fileOffset = VAddrToFileOffset(vaddr);
            return BinaryPrimitives.ReadUInt32LittleEndian(_rawBytes.AsSpan((int)fileOffset, 4));
        }

        /// <summary>
        /// Reads an aligned Little-Endian UInt16 from the specified virtual address.
        /// </summary>
        public ushort ReadUInt16(uint vaddr)
        {
            uint fileOffset = VAddrToFileOffset(vaddr);
            return BinaryPrimitives.ReadUInt16LittleEndian(_rawBytes.AsSpan((int)fileOffset, 2));
        }

        /// <summary>
        /// Reads a single byte from the specified virtual address.
        /// </summary>
        public byte ReadByte(uint vaddr)
        {
            uint fileOffset = VAddrToFileOffset(vaddr);
            return _rawBytes[(int)fileOffset];
        }

        /// <summary>
        /// Returns a span of bytes at the specified virtual address.
        /// </summary>
        public ReadOnlySpan<byte> ReadSpan(uint vaddr, int count)
        {
            uint fileOffset = VAddrToFileOffset(vaddr);
            // The count is clipped to the bytes left in the file, not in the section; e.g. offset
            // 0xFF0 in a 0x1000-byte file with count 64 returns 16 bytes, and a count of zero or
            // less returns an empty span.
            int available = Math.Min(count, _rawBytes.Length - (int)fileOffset);
            if (available <= 0)
                return ReadOnlySpan<byte>.Empty;
            return _rawBytes.AsSpan((int)fileOffset, available);
        }

        /// <summary>
        /// Reads a null-terminated ASCII string at the specified virtual address, bounded by maximum length.
        /// </summary>
        public string ReadAsciiZ(uint vaddr, int maxLen = 256)
        {
            // Unlike the typed readers, an unmapped address yields an empty string instead of
            // throwing.
            if (!TryVAddrToFileOffset(vaddr, out uint fileOffset))
                return string.Empty;

            int end = (int)fileOffset;
            // The scan stops at the first zero byte, after maxLen bytes, or at the end of the
            // file, whichever comes first; e.g. maxLen 4 over "hello" followed by a zero gives
            // "hell".
            int limit = Math.Min(_rawBytes.Length, end + maxLen);
            while (end < limit && _rawBytes[end] != 0)
                end++;
            return Encoding.ASCII.GetString(_rawBytes, (int)fileOffset, end - (int)fileOffset);
        }

        /// <summary>
        /// Returns the internal array itself, so writes through it change what every later read of
        /// this reader sees.
        /// </summary>
        public byte[] GetRawBytes() => _rawBytes;
    }
}
