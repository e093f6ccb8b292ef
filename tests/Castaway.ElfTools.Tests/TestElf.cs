using System.Buffers.Binary;
using System.Text;

namespace Castaway.ElfTools.Tests;

/// <summary>
/// Writes a small MIPS little-endian ELF32 byte by byte: .text (a call chain, a syscall, an MMIO
/// store, a jump table), .rodata (a string, a float, the table), .data (a pointer to the string)
/// and .vutext (two VIF MPG uploads of VU1 code), all in one PT_LOAD at 0x00100000.
/// </summary>
static class TestElf
{
    public const uint Text = 0x00100000, Main = Text, Func1 = Text + 0x30, Func2 = Text + 0x58, Func3 = Text + 0x74;
    public const uint Case0 = Text + 0x94, Case1 = Text + 0x9C;
    public const uint Rodata = Text + 0xB0, Str = Rodata, FloatAt = Rodata + 0x10, Table = Rodata + 0x18;
    public const uint Data = Text + 0xD0, Vutext = Text + 0xE0;

    // VU1 code: ADD.xyzw vf1, vf2, vf3 with the E bit, then a NOP bundle (lower word first).
    public static readonly uint[] VuProgram0 = [0x8000033C, 0x41E31068, 0x8000033C, 0x000002FF];
    // Uploaded to micro address 0x15E0 (an overlay): FSSET 0xFC0 under a NOP with the E bit, then
    // a NOP bundle.
    public static readonly uint[] VuProgram1 = [0x2A000FC0, 0x400002FF, 0x8000033C, 0x000002FF];

    const uint sp = 29, ra = 31, zero = 0, at = 1, v0 = 2, v1 = 3, a0 = 4, a1 = 5, t0 = 8, t1 = 9, t2 = 10;
    static uint I(uint op, uint rs, uint rt, int imm) => op << 26 | rs << 21 | rt << 16 | (ushort)imm;
    static uint R(uint rs, uint rt, uint rd, uint sa, uint funct) => rs << 21 | rt << 16 | rd << 11 | sa << 6 | funct;
    static uint Jal(uint target) => 3u << 26 | (target >> 2 & 0x3FFFFFF);
    const uint Nop = 0, JrRa = ra << 21 | 8;

    public static uint[] Code =>
    [
        // main: builds the string's address in a0, calls func1 (add.s $f0, $f1, $f2 in the slot) and
        // func3, builds 1.5f with lui.
        I(9, sp, sp, -16), I(0x2B, sp, ra, 0), I(15, 0, a0, 0x0010), I(9, a0, a0, (int)(Str & 0xFFFF)),
        Jal(Func1), 0x46020800, I(15, 0, t1, 0x3FC0), Jal(Func3), I(9, zero, a0, 1),
        I(0x23, sp, ra, 0), JrRa, I(9, sp, sp, 16),
        // func1 (a0 = struct): lw +8, sh +12, move a1, a0, call func2 with a0 overwritten in the slot.
        I(9, sp, sp, -16), I(0x2B, sp, ra, 0), I(0x23, a0, t0, 8), I(0x29, a0, t0, 12),
        R(a0, zero, a1, 0, 0x21), Jal(Func2), I(9, zero, a0, 7), I(0x23, sp, ra, 0), JrRa, I(9, sp, sp, 16),
        // func2 (a1 = struct): lbu +3, sw to VIF0_STAT, syscall 0x40 (CreateSema), sd +16 in the slot.
        I(0x24, a1, v0, 3), I(15, 0, t2, 0x1000), I(0x2B, t2, zero, 0x3000), I(9, zero, v1, 0x40), 0x0000000C,
        JrRa, I(0x3F, a1, zero, 16),
        // func3: switch (a0) over a two-entry jump table in .rodata.
        I(0x0B, a0, at, 2), I(4, at, zero, (int)(Case0 - (Func3 + 8)) / 4), R(0, a0, v0, 2, 0),
        I(15, 0, at, 0x0010), R(at, v0, at, 0, 0x21), I(0x23, at, v0, (int)(Table & 0xFFFF)), R(v0, 0, 0, 0, 8), Nop,
        JrRa, Nop, JrRa, I(9, zero, v0, 1),
    ];

    /// <summary>Writes the ELF (optionally without .vutext) and returns its path.</summary>
    public static string Write(string path, bool withVutext = true)
    {
        var rodata = new byte[0x20];
        Encoding.ASCII.GetBytes("Hello castaway").CopyTo(rodata, 0);
        BinaryPrimitives.WriteSingleLittleEndian(rodata.AsSpan(0x10), 1.5f);
        BinaryPrimitives.WriteUInt32LittleEndian(rodata.AsSpan(0x18), Case0);
        BinaryPrimitives.WriteUInt32LittleEndian(rodata.AsSpan(0x1C), Case1);
        var data = Words(Str, 0, 0, 0);
        // VIF: NOP, MPG(num 2, addr 0) + 16 bytes, MPG(num 2, addr 0x2BC) + 16 bytes.
        var vutext = Words([0, 0x4A020000, .. VuProgram0, 0x4A0202BC, .. VuProgram1]);

        var sections = new List<(string Name, uint Flags, uint Addr, byte[] Bytes)>
        {
            (".text", 6, Text, Words(Code)), (".rodata", 2, Rodata, rodata), (".data", 3, Data, data),
        };
        if (withVutext) sections.Add((".vutext", 6, Vutext, vutext));

        const int loadOff = 0x100;
        var strtab = new List<byte> { 0 };
        var nameIdx = new List<int>();
        foreach (var s in sections.Select(s => s.Name).Append(".shstrtab"))
        {
            nameIdx.Add(strtab.Count);
            strtab.AddRange(Encoding.ASCII.GetBytes(s + "\0"));
        }
        var last = sections[^1];
        int loadSize = (int)(last.Addr - Text) + last.Bytes.Length;
        int strOff = loadOff + loadSize, shOff = (strOff + strtab.Count + 3) & ~3, shNum = sections.Count + 2;
        var f = new byte[shOff + shNum * 40];
        foreach (var s in sections) s.Bytes.CopyTo(f, loadOff + (int)(s.Addr - Text));
        strtab.ToArray().CopyTo(f, strOff);

        var h = f.AsSpan();
        new byte[] { 0x7F, (byte)'E', (byte)'L', (byte)'F', 1, 1, 1 }.CopyTo(h);
        U16(h, 0x10, 2); U16(h, 0x12, 8); U32(h, 0x14, 1); U32(h, 0x18, Main);
        U32(h, 0x1C, 52); U32(h, 0x20, (uint)shOff); U16(h, 0x28, 52); U16(h, 0x2A, 32); U16(h, 0x2C, 1);
        U16(h, 0x2E, 40); U16(h, 0x30, (ushort)shNum); U16(h, 0x32, (ushort)(shNum - 1));
        // PT_LOAD: offset, vaddr, paddr, filesz, memsz, flags RWX, align
        uint[] ph = [1, loadOff, Text, Text, (uint)loadSize, (uint)loadSize, 7, 16];
        for (int i = 0; i < 8; i++) U32(h, 52 + i * 4, ph[i]);
        for (int i = 0; i <= sections.Count; i++)
        {
            var sh = h[(shOff + (i + 1) * 40)..];
            bool isStr = i == sections.Count;
            U32(sh, 0, (uint)nameIdx[i]); U32(sh, 4, isStr ? 3u : 1u);
            U32(sh, 8, isStr ? 0 : sections[i].Flags); U32(sh, 12, isStr ? 0 : sections[i].Addr);
            U32(sh, 16, (uint)(isStr ? strOff : loadOff + (int)(sections[i].Addr - Text)));
            U32(sh, 20, (uint)(isStr ? strtab.Count : sections[i].Bytes.Length)); U32(sh, 32, 4);
        }
        File.WriteAllBytes(path, f);
        return path;
    }

    public static byte[] Words(params uint[] words)
    {
        var b = new byte[words.Length * 4];
        for (int i = 0; i < words.Length; i++) BinaryPrimitives.WriteUInt32LittleEndian(b.AsSpan(i * 4), words[i]);
        return b;
    }

    static void U16(Span<byte> s, int o, ushort v) => BinaryPrimitives.WriteUInt16LittleEndian(s[o..], v);
    static void U32(Span<byte> s, int o, uint v) => BinaryPrimitives.WriteUInt32LittleEndian(s[o..], v);
}
