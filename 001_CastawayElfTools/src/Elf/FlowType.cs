/*
 * Classifies how an instruction transfers control, stored as a byte.
 */
namespace Castaway.ElfTools.Elf;

public enum FlowType : byte
{
    None,
    Branch,
    BranchLikely,
    Jump,
    Call,
    JumpRegister,
    CallRegister,
    Stop,
}
