/*
 * Holds one decoded R5900 instruction as its address, raw word and op. Operand fields, targets,
 * flow and text are all recomputed on each read from those values through R5900Decoder.
 */
namespace Castaway.ElfTools.Elf;

public sealed class R5900Insn(uint address, uint word, R5900Op op)
{
    public uint Address { get; init; } = address;
    public uint Word { get; init; } = word;
    public R5900Op Op { get; init; } = op;

    // Standard R-type fields: [31:26]op [25:21]rs [20:16]rt [15:11]rd [10:6]sa [5:0]funct
    public uint Rs => (Word >> 21) & 31;
    public uint Rt => (Word >> 16) & 31;
    public uint Rd => (Word >> 11) & 31;
    public uint Sa => (Word >> 6) & 31;

    public short Simm => (short)(Word & 0xFFFF);
    public ushort Uimm => (ushort)(Word & 0xFFFF);
    public uint JumpTarget => ((Address + 4) & 0xF0000000) | ((Word & 0x03FFFFFF) << 2);
    /// <summary>
    /// The offset is sign-extended, multiplied by 4 and added to the next instruction's address:
    /// Address 0x1000 with Simm -1 gives 0x1000.
    /// </summary>
    public uint BranchTarget => (uint)((int)(Address + 4) + ((int)Simm << 2));

    // COP1 fields: fs=[15:11], ft=[20:16], fd=[10:6]
    public uint Fs => Rd;
    public uint Ft => Rt;
    public uint Fd => Sa;

    public bool HasDelaySlot => R5900Decoder.HasDelaySlot(Op);
    public FlowType Flow => R5900Decoder.GetFlow(Op);
    public string Text => R5900Decoder.Disassemble(this);
}
