/*
 * Updates an object whose address arrives in register 4, using a base of 64-byte entries in
 * register 8. When the object is nonzero, register 5 is nonzero and the object's first word has
 * bit value 2 set, it runs two similar rounds. Each round reads a signed offset and a call target
 * from a record the object points to at offset 96, makes an indirect call, then passes the result
 * with a table entry to a fixed routine. Afterwards, if the floats at object offsets 12, 16 and 20
 * equal those at 40, 44 and 48, and bit value 8 is set, bit value 2 is cleared. Callee-saved
 * registers are spilled into a 288-byte stack frame and reloaded before returning.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

public static partial class RecompiledFunctions
{
public static unsafe void sub_00110C38(CpuContext* ctx, byte* ram)
{
    // When CheckEntry reports true, the routine returns before moving the stack pointer or
    // spilling anything, so there is nothing to undo.
    if (RuntimeDispatcher.CheckEntry(0x110C38u, ctx, ram))
    {
        return;
    }
    // Register 29 is the stack pointer, so this opens a 288-byte frame. Offsets 128 to 272 hold
    // the saved registers, and the space below holds scratch records and the block passed to the
    // callees.
    ctx->SetS32(29, (ctx->GetS32(29) + -288));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176u), ctx->GetVec(20));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(22));
    // Adding register 0, which reads as zero, turns these adds into plain copies: register 20
    // keeps the object address and register 22 the table base across the calls.
    ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 240u), ctx->GetVec(16));
    ctx->SetU64(22, (ctx->GetU64(8) + ctx->GetU64(0)));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 224u), ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208u), ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192u), ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(21));
    Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetU64(31));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 272u), ctx->GetFpuBits(22));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 264u), ctx->GetFpuBits(21));
    bool hasObject = ((ctx->GetU64(20) != ctx->GetU64(0)));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 256u), ctx->GetFpuBits(20));
    // Records which saved vector registers still need reloading at the exit. An early break sets
    // it higher because that path has already reloaded vector 16, and also vector 17 for the bit-8
    // exit.
    int restoreFrom = 16;
    if(hasObject)
    {
    do
    {
    bool secondArgZero = ((ctx->GetU64(5) == ctx->GetU64(0)));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240u)));
    // A zero register 5 skips all work. Vector 16 was reloaded just above, so restoreFrom becomes
    // 17.
    if(secondArgZero) { restoreFrom = 17; break; }
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20))));
    ctx->SetU64(2, (ctx->GetU64(2) & 2ul));
    bool flagBit2Clear = ((ctx->GetU64(2) == ctx->GetU64(0)));
    ctx->SetS32(3, (ctx->GetS32(29) + 40));
    if(flagBit2Clear) { restoreFrom = 17; break; }
    // F0 and F1 take the floats at object offsets 60 and 64. Further down they scale the global
    // float into F20, which becomes the float argument F12 of the first indirect call.
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 64)));
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 60)));
    ctx->SetS32(5, unchecked((int)0x004A0000));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 52)));
    ctx->SetS32(18, (ctx->GetS32(29) + 64));
    // Register 3 points at sp+40, so this and the next five byte stores clear sp+40 through sp+45.
    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(29) + 40u), (byte)(ctx->GetU64(0)));
    ctx->SetS32(4, (ctx->GetS32(29) + 96));
    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 5), (byte)(ctx->GetU64(0)));
    // Shifting the index at object offset 52 left by 6 multiplies it by 64. For example, index 3
    // puts register 21 at the table base plus 192.
    ctx->SetS32(2, ((int)(ctx->GetU32(2)) << 6));
    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 1), (byte)(ctx->GetU64(0)));
    ctx->SetS32(21, (ctx->GetS32(22) + ctx->GetS32(2)));
    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 2), (byte)(ctx->GetU64(0)));
    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 3), (byte)(ctx->GetU64(0)));
    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 4), (byte)(ctx->GetU64(0)));
    // 0x3F800000 is the IEEE 754 single-precision bit pattern of 1.0, so F21 holds 1.0 for the
    // stores and arguments below.
    ctx->SetS32(1, unchecked((int)0x3F800000));
    ctx->SetFpuBits(21, ctx->GetU32(1));
    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + unchecked((uint)(-572)))));
    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 96)));
    ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
    // The signed 16-bit value at record offset 24 is added to the object address, and the result
    // is passed in register 5 to the indirect call. The word at record offset 28 is the call
    // target.
    ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 24)));
    ctx->SetS32(17, (ctx->GetS32(17) + 24));
    ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[1]);
    // Register 31 receives the return address matching this call site before each call. That is
    // why it is spilled on entry and restored before OnReturn.
    ctx->SetU64(31, 0x00110CECul);
    ctx->SetS32(16, (ctx->GetS32(20) + ctx->GetS32(16)));
    sub_00122700(ctx, ram);
    ctx->SetS32(2, unchecked((int)0x004A0000));
    // The word read back at sp+104 lies 8 bytes into the buffer at sp+96 handed to sub_00122700.
    // It is stored as the third word of the three-word record at sp+80, after a global float and a
    // zero.
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 104)));
    ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 30868u)));
    ctx->SetS32(19, (ctx->GetS32(29) + 80));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88), ctx->GetFpuBits(0));
    ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetFpuBits(22));
    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 84), ctx->GetU32(0));
    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4)));
    uint firstTarget = ctx->GetU32(2);
    ctx->SetU64(31, 0x00110D20ul);
    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
    // Before this call, register 4 holds sp+64 and register 6 holds sp+80. The 16 bytes at sp+64
    // are copied to sp+0 right afterwards, so the callee is expected to fill them.
    RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
    // Left/right load pairs read 8 bytes each without needing alignment. This block copies
    // sp+64..79 into sp+0..15.
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 71));
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 64));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 79));
    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (ctx->GetU32(29) + 72));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 7));
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29)));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 15));
    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (ctx->GetU32(29) + 8));
    ctx->SetFpuBits(12, ctx->GetFpuBits(21));
    // Zeroing sp+64, sp+68 and sp+72 and then copying them gives 12 zero bytes at sp+16..27.
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetU32(0));
    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 72), ctx->GetU32(0));
    ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 68), ctx->GetU32(0));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 71));
    Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(29) + 64));
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 72)));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 23));
    Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(29) + 16));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24), ctx->GetU32(7));
    // Writing 1.0 to sp+64, sp+68 and sp+72 (register 18 is sp+64) and copying them fills
    // sp+28..39 with three 1.0 values. This completes the block at sp+0 that register 5 passes to
    // sub_003EFFC0, with the table entry in register 4.
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 8), ctx->GetFpuBits(21));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4), ctx->GetFpuBits(21));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetFpuBits(21));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 71));
    Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(29) + 64));
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 72)));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 35));
    Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(29) + 28));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36), ctx->GetU32(7));
    // Sets bit value 1 in the word at sp+60 before the call, keeping its other bits.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 60)));
    ctx->SetU64(2, (ctx->GetU64(2) | 1ul));
    ctx->SetU64(31, 0x00110DA4ul);
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 60), ctx->GetU32(2));
    sub_003EFFC0(ctx, ram);
    // Second round: the same steps as the first, but with the record's offset at 32 and target at
    // 36, the table index from object offset 56, and sub_003F0148 as the final routine.
    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 96)));
    ctx->SetS32(4, (ctx->GetS32(29) + 112));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 56)));
    ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(17) + 32)));
    ctx->SetS32(2, ((int)(ctx->GetU32(2)) << 6));
    ctx->SetS32(17, (ctx->GetS32(17) + 32));
    ctx->SetS32(21, (ctx->GetS32(22) + ctx->GetS32(2)));
    ctx->SetU64(31, 0x00110DC8ul);
    ctx->SetS32(16, (ctx->GetS32(20) + ctx->GetS32(16)));
    sub_00122700(ctx, ram);
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 120)));
    ctx->SetU64(6, (ctx->GetU64(19) + ctx->GetU64(0)));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetFpuBits(22));
    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 88), ctx->GetFpuBits(0));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 84), ctx->GetU32(0));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4)));
    uint secondTarget = ctx->GetU32(2);
    ctx->SetU64(31, 0x00110DECul);
    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
    RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(29) + 71));
    Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(29) + 64));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(29) + 79));
    Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(29) + 72));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(29) + 7));
    Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(29)));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(29) + 15));
    Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(29) + 8));
    ctx->SetFpuBits(12, ctx->GetFpuBits(21));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetU32(0));
    ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 72), ctx->GetU32(0));
    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 68), ctx->GetU32(0));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 71));
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 64));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 72)));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 23));
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 16));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 24), ctx->GetU32(3));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4), ctx->GetFpuBits(21));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 8), ctx->GetFpuBits(21));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetFpuBits(21));
    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 71));
    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 64));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 72)));
    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(29) + 35));
    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 28));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36), ctx->GetU32(3));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 60)));
    ctx->SetU64(2, (ctx->GetU64(2) | 1ul));
    ctx->SetU64(31, 0x00110E70ul);
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 60), ctx->GetU32(2));
    sub_003F0148(ctx, ram);
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 12)));
    ctx->SetS32(2, (ctx->GetS32(20) + 12));
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 40)));
    ctx->SetS32(3, (ctx->GetS32(20) + 40));
    // Register 4 becomes 1 only when all three float pairs compare equal. Any mismatch leaves it
    // at zero.
    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
    bool notEqual = ((!ctx->Cop1Condition));
    ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
    if(!notEqual)
    {
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4)));
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4)));
    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
    if(ctx->Cop1Condition)
    {
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8)));
    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8)));
    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
    if(ctx->Cop1Condition)
    {
    ctx->SetS32(4, 1);
    }
    }
    }
    bool matched = ((ctx->GetU64(4) != ctx->GetU64(0)));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
    // Vector 16 was reloaded just above, so a mismatch exits with restoreFrom at 17.
    if(!matched) { restoreFrom = 17; break; }
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20))));
    ctx->SetU64(2, (ctx->GetU64(3) & 8ul));
    bool flagBit8Clear = ((ctx->GetU64(2) == ctx->GetU64(0)));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 224)));
    if(flagBit8Clear) { restoreFrom = 18; break; }
    // 0xFFFF0000 sign-extends, and ORing in 65533 (0xFFFD) gives a mask of all ones except the bit
    // of value 2. The AND therefore clears only that bit of the first word.
    ctx->SetS32(2, unchecked((int)0xFFFF0000));
    ctx->SetU64(2, (ctx->GetU64(2) | 65533ul));
    ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(2)));
    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20)), ctx->GetU32(2));
    } while (false);
    }
    // Reloads only the vector registers that no early exit has already restored. The remaining
    // saved registers are reloaded on every path.
    if(restoreFrom <= 16)
    {
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
    }
    if(restoreFrom <= 17)
    {
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 224)));
    }
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208)));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192)));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176)));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144)));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 128)));
    ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 272)));
    ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 264)));
    ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 256)));
    // Releases the 288-byte frame, then hands control back through the saved return address in
    // register 31.
    ctx->SetS32(29, (ctx->GetS32(29) + 288));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
