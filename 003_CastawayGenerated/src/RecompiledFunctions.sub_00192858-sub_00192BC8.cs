/*
 * Functions over an emulated PS2 CPU state: each takes the register context and a pointer to guest
 * RAM, and follows MIPS conventions (register 29 is the stack pointer, 31 the return address, 0
 * always zero, 4 to 8 carry arguments, 16 to 19 are saved registers, 2 holds a result). Before
 * each direct call the caller sets register 31, and most functions end by handing it to
 * RuntimeDispatcher.OnReturn. Several functions move 12-byte groups of three 32-bit words as an
 * unaligned 64-bit load/store pair plus one 32-bit word, staged on the stack. sub_00192960 and
 * sub_00192A10 both derive three words from object offsets 0x90 to 0x9C, and sub_00192B70 sets up
 * the three words at offset 0xB0 whose address sub_00192BC8 passes on. sub_00192958 and
 * sub_00192B68 release 16 bytes of stack and then run the function that follows them.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Contains all recompiled PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    public static unsafe void sub_00192858(CpuContext* ctx, byte* ram)
    {
      // When CheckEntry reports true, the whole body is skipped, including the stack adjustment
      // and OnReturn; the same guard opens every function here.
      if (RuntimeDispatcher.CheckEntry(0x192858, ctx, ram)) return;
      // Reserves a 0x90-byte frame: 0x50 to 0x8F hold saved registers 16 to 19, 0x40 holds the
      // return address, and 0x00 to 0x3B hold the record passed to sub_00182950.
      ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x90));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x70, ctx->GetVec(17));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x80, ctx->GetVec(16));
      // Register 17 keeps the first argument and register 16 defaults to that pointer plus 0x1C; a
      // nonzero fourth argument (register 7) replaces that default.
      ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x60, ctx->GetVec(18));
      ctx->SetS32(16, (int)(ctx->GetS32(17) + 0x1C));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x50, ctx->GetVec(19));
      if (ctx->GetU64(7) != 0) {
        ctx->SetU64(16, ctx->GetU64(7));
      }
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0x40, ctx->GetU64(31));
      // The body runs only when the word at offset 0x2C of the object in register 16 is nonzero; a
      // zero goes straight to the restore path with no calls.
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)0x2C));
      
      bool blez_cond_00192890 = ctx->GetU64(2) == (ctx->GetU64(0));
      ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
      if (!blez_cond_00192890) {
      ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
      ctx->SetS32(1, unchecked((int)0x3F800000));
      ctx->SetFpuBits(1, ctx->GetU32(1));
      // Compares the float stored at the first argument's address against the constant put into
      // F1; register 19 becomes 1 when it is smaller and 0 otherwise. That flag picks whether the
      // two extra calls run and is passed as the fourth argument to sub_00182950.
      ctx->Cop1Condition = (Ps2Float.CompareLt(ctx->F[0], ctx->F[1]));
      
      bool bc1t_cond_001928a8 = ctx->Cop1Condition;
      ctx->SetS32(19, 1);
      if (!bc1t_cond_001928a8) {
      ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
      }
      ctx->SetS32(2, unchecked((int)0x180000));
      ctx->SetS32(3, 0x2000);
      // 0x180000 plus -0x3C48 gives 0x17C3B8, which is stored at offset 0x28 of the record.
      ctx->SetS32(2, (int)(ctx->GetS32(2) + -0x3C48));
      ctx->SetS32(4, 4);
      // Fills the stack record. It puts 0x2000 at +4, the F1 constant at +0x24, 4 at +0x38 and the
      // third argument at +0x2C. Register 16 goes to +0x14 and +0x34 and register 17 to +0x20, and
      // the words at +0, +8, +0xC, +0x10, +0x18, +0x1C and +0x30 are zeroed.
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetU32(3));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0x24, ctx->GetFpuBits(1));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0x38, ctx->GetU32(4));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0x28, ctx->GetU32(2));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0x2C, ctx->GetU32(6));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0xC, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0x18, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0x1C, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0x30, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0x14, ctx->GetU32(16));
      
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0x20, ctx->GetU32(17));
      
      bool bnel_cond_00192950 = !(ctx->GetU64(19) == (ctx->GetU64(0)));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0x34, ctx->GetU32(16));
      // When the flag is clear, sub_00195988 runs first with registers 17, 18 and 16, which hold
      // the first argument, the second argument and the resolved object pointer.
      if (!bnel_cond_00192950) {
      ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
      ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
      ctx->SetU64(31, 0x19290C);
      ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
      sub_00195988(ctx, ram);
      }
      ctx->SetU64(8, (ctx->GetU64(16) + ctx->GetU64(0)));
      ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
      ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
      ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
      ctx->SetU64(31, 0x192924);
      ctx->SetU64(7, (ctx->GetU64(19) + ctx->GetU64(0)));
      // The main call runs whenever the guard passes. Its arguments are the first and second
      // pointers, the stack record, the flag, and register 16 in register 8.
      sub_00182950(ctx, ram);
      
      bool bnel_cond_00192970 = !(ctx->GetU64(19) == (ctx->GetU64(0)));
      // Register 16 is reloaded from the frame on every path, because the shared restore below
      // only reloads registers 17 to 19 and 31.
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x80));
      // When the flag is clear, sub_00195AE8 runs after the main call on the first two pointers,
      // so the two extra calls bracket sub_00182950.
      if (!bnel_cond_00192970) {
      ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
      ctx->SetU64(31, 0x192938);
      ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
      sub_00195AE8(ctx, ram);
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x80));
      }
      } else {
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x80));
      }
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x70));
      ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x60));
      ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x50));
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0x40));
      // Releases the frame by the same 0x90 reserved on entry, so the caller gets its stack
      // pointer back unchanged.
      ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x90));
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    public static unsafe void sub_00192958(CpuContext* ctx, byte* ram)
    {
      if (RuntimeDispatcher.CheckEntry(0x192958, ctx, ram)) return;
      // Releases 16 bytes and continues in sub_00192960 with the same registers, so that
      // function's frame starts 16 bytes higher than when entered directly.
      ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x10));
      sub_00192960(ctx, ram);
    }
    
    public static unsafe void sub_00192960(CpuContext* ctx, byte* ram)
    {
      if (RuntimeDispatcher.CheckEntry(0x192960, ctx, ram)) return;
      ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x40));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x30, ctx->GetVec(16));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x20, ctx->GetVec(17));
      // Register 16 keeps the object (first argument) and register 17 the 12-byte output named by
      // the third argument; the second and fourth arguments pass untouched to the indirect call.
      ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetU64(31));
      ctx->SetU64(17, (ctx->GetU64(6) + ctx->GetU64(0)));
      // Zeroes three words on the stack and copies them to the output, so the output reads all
      // zero if the indirect call returns zero.
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
      Ps2Memory.LoadDoubleLeft(ctx, ram, 2,  ctx->GetU32(29) + (uint)0x7);
      Ps2Memory.LoadDoubleRight(ctx, ram, 2,  ctx->GetU32(29));
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8));
      Ps2Memory.StoreDoubleLeft(ctx, ram, 2,  ctx->GetU32(17) + (uint)0x7);
      Ps2Memory.StoreDoubleRight(ctx, ram, 2,  ctx->GetU32(17));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)8, ctx->GetU32(3));
      // The callee address is the word at +0x174 of the table that the object's first word points
      // to. The first argument becomes the object plus the signed 16-bit value at +0x170 of that
      // table. Example: an object at 0x1000 with a halfword of -8 passes 0x0FF8.
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
      ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)0x170));
      ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)0x174));
      uint jalr_target_001929e0 = ctx->GetU32(2);
      ctx->SetU64(31, 0x1929B0);
      ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
      RuntimeDispatcher.CallIndirect(jalr_target_001929e0, ctx, ram);
      
      // A zero result leaves the zeroed output in place; any other value replaces it with the
      // scaled triple below.
      bool blez_cond_00192a00 = ctx->GetU64(2) == (ctx->GetU64(0));
      // Register 2 is overwritten with object+0x94 only after the result it held has been tested.
      ctx->SetS32(2, (int)(ctx->GetS32(16) + 0x94));
      if (!blez_cond_00192a00) {
      ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)0x90));
      ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)0x94));
      ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)8));
      ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4));
      // The words at object+0x94, +0x98 and +0x9C are each multiplied by the float at +0x90 and
      // written to output offsets 0, 4 and 8. Example: a scale of 2.0 and words of 1.0, 2.0 and
      // 3.0 give 2.0, 4.0 and 6.0.
      ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
      ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
      ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetFpuBits(1));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetFpuBits(2));
      Ps2Memory.LoadDoubleLeft(ctx, ram, 2,  ctx->GetU32(29) + (uint)0x7);
      Ps2Memory.LoadDoubleRight(ctx, ram, 2,  ctx->GetU32(29));
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8));
      Ps2Memory.StoreDoubleLeft(ctx, ram, 2,  ctx->GetU32(17) + (uint)0x7);
      Ps2Memory.StoreDoubleRight(ctx, ram, 2,  ctx->GetU32(17));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)8, ctx->GetU32(3));
      }
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x30));
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x20));
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0x10));
      ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x40));
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    public static unsafe void sub_00192A10(CpuContext* ctx, byte* ram)
    {
      if (RuntimeDispatcher.CheckEntry(0x192A10, ctx, ram)) return;
      // A leaf that saves no return address because it makes no call; its 16-byte frame is only
      // scratch space for moving triples.
      ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x10));
      ctx->SetS32(2, (int)(ctx->GetS32(4) + 0x94));
      // Clears the 12-byte triple at the second argument by copying a zeroed stack triple into it.
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
      Ps2Memory.LoadDoubleLeft(ctx, ram, 3,  ctx->GetU32(29) + (uint)0x7);
      Ps2Memory.LoadDoubleRight(ctx, ram, 3,  ctx->GetU32(29));
      ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8));
      Ps2Memory.StoreDoubleLeft(ctx, ram, 3,  ctx->GetU32(5) + (uint)0x7);
      Ps2Memory.StoreDoubleRight(ctx, ram, 3,  ctx->GetU32(5));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)8, ctx->GetU32(9));
      // Reuses the zeroed scratch to clear the single word at the third argument and the triple at
      // the fourth argument.
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
      Ps2Memory.LoadDoubleLeft(ctx, ram, 3,  ctx->GetU32(29) + (uint)0x7);
      Ps2Memory.LoadDoubleRight(ctx, ram, 3,  ctx->GetU32(29));
      ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8));
      Ps2Memory.StoreDoubleLeft(ctx, ram, 3,  ctx->GetU32(7) + (uint)0x7);
      Ps2Memory.StoreDoubleRight(ctx, ram, 3,  ctx->GetU32(7));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + (uint)8, ctx->GetU32(5));
      // Unlike sub_00192960 there is no condition here. The triple at the fifth argument (register
      // 8) always receives the words at +0x94, +0x98 and +0x9C of the first argument, each
      // multiplied by the float at +0x90.
      ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)0x90));
      ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + (uint)0x94));
      ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)8));
      ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + (uint)4));
      ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
      ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
      ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(3));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetFpuBits(1));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)4, ctx->GetFpuBits(2));
      Ps2Memory.LoadDoubleLeft(ctx, ram, 10,  ctx->GetU32(29) + (uint)0x7);
      Ps2Memory.LoadDoubleRight(ctx, ram, 10,  ctx->GetU32(29));
      ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)8));
      Ps2Memory.StoreDoubleLeft(ctx, ram, 10,  ctx->GetU32(8) + (uint)0x7);
      Ps2Memory.StoreDoubleRight(ctx, ram, 10,  ctx->GetU32(8));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + (uint)8, ctx->GetU32(11));
      ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x10));
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    public static unsafe void sub_00192AB0(CpuContext* ctx, byte* ram)
    {
      if (RuntimeDispatcher.CheckEntry(0x192AB0, ctx, ram)) return;
      ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x40));
      // Builds two 12-byte triples on the stack and passes their start to sub_00193108 as the
      // second argument, leaving the first argument unchanged.
      ctx->SetS32(3, unchecked((int)0x4B0000));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0x20, ctx->GetU32(0));
      ctx->SetS32(2, (int)(ctx->GetS32(29) + 0x20));
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)0x30, ctx->GetU64(31));
      ctx->SetS32(6, unchecked((int)0x4B0000));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0x28, ctx->GetU32(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0x24, ctx->GetU32(0));
      // F1 is read from 0x4B0000 + 0x3750 = 0x4B3750, and F0 later from 0x4B3754.
      ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)0x3750));
      // The zeroed scratch triple at +0x20 is copied to +0xC and then to +0. Both copies are
      // overwritten below, so only the later stores decide the final contents.
      Ps2Memory.LoadDoubleLeft(ctx, ram, 3,  ctx->GetU32(29) + (uint)0x27);
      Ps2Memory.LoadDoubleRight(ctx, ram, 3,  ctx->GetU32(29) + (uint)0x20);
      ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0x28));
      Ps2Memory.StoreDoubleLeft(ctx, ram, 3,  ctx->GetU32(29) + (uint)0x13);
      Ps2Memory.StoreDoubleRight(ctx, ram, 3,  ctx->GetU32(29) + (uint)0xC);
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0x14, ctx->GetU32(5));
      Ps2Memory.LoadDoubleLeft(ctx, ram, 9,  ctx->GetU32(29) + (uint)0x13);
      Ps2Memory.LoadDoubleRight(ctx, ram, 9,  ctx->GetU32(29) + (uint)0xC);
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0x14));
      Ps2Memory.StoreDoubleLeft(ctx, ram, 9,  ctx->GetU32(29) + (uint)0x7);
      Ps2Memory.StoreDoubleRight(ctx, ram, 9,  ctx->GetU32(29));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetU32(3));
      // Fills the scratch triple with F1 in all three words, then copies it to +0 to form the
      // first triple.
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)8, ctx->GetFpuBits(1));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)4, ctx->GetFpuBits(1));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0x20, ctx->GetFpuBits(1));
      ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + (uint)0x3754));
      Ps2Memory.LoadDoubleLeft(ctx, ram, 9,  ctx->GetU32(29) + (uint)0x27);
      Ps2Memory.LoadDoubleRight(ctx, ram, 9,  ctx->GetU32(29) + (uint)0x20);
      ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0x28));
      Ps2Memory.StoreDoubleLeft(ctx, ram, 9,  ctx->GetU32(29) + (uint)0x7);
      Ps2Memory.StoreDoubleRight(ctx, ram, 9,  ctx->GetU32(29));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)8, ctx->GetU32(3));
      // Refills the scratch with F0 and copies it to +0xC. The 24 bytes at the stack pointer then
      // hold three copies of F1 followed by three copies of F0.
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)4, ctx->GetFpuBits(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)8, ctx->GetFpuBits(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0x20, ctx->GetFpuBits(0));
      Ps2Memory.LoadDoubleLeft(ctx, ram, 8,  ctx->GetU32(29) + (uint)0x27);
      Ps2Memory.LoadDoubleRight(ctx, ram, 8,  ctx->GetU32(29) + (uint)0x20);
      ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)0x28));
      Ps2Memory.StoreDoubleLeft(ctx, ram, 8,  ctx->GetU32(29) + (uint)0x13);
      Ps2Memory.StoreDoubleRight(ctx, ram, 8,  ctx->GetU32(29) + (uint)0xC);
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)0x14, ctx->GetU32(9));
      ctx->SetU64(31, 0x192B58);
      // Register 5 points at that 24-byte block, which must stay valid during the call; that is
      // why the frame is released only afterwards.
      ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
      sub_00193108(ctx, ram);
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)0x30));
      ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x40));
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    public static unsafe void sub_00192B68(CpuContext* ctx, byte* ram)
    {
      if (RuntimeDispatcher.CheckEntry(0x192B68, ctx, ram)) return;
      // Releases 16 bytes and runs sub_00192B70 with the same registers.
      ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x10));
      sub_00192B70(ctx, ram);
    }
    
    public static unsafe void sub_00192B70(CpuContext* ctx, byte* ram)
    {
      if (RuntimeDispatcher.CheckEntry(0x192B70, ctx, ram)) return;
      ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x20));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetVec(16));
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
      ctx->SetU64(31, 0x192B84);
      // Register 16 keeps the object across the call to sub_0017C688, which receives the same
      // first argument.
      ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
      sub_0017C688(ctx, ram);
      ctx->SetS32(3, unchecked((int)0x4B0000));
      ctx->SetS32(4, unchecked((int)0x4B0000));
      // 0x4B0000 + 0x3500 = 0x4B3500 goes to object+0x18 and 0x4B0000 + 0x2B90 = 0x4B2B90 to
      // object+0. Because these stores come after the call, they replace anything it left at those
      // offsets.
      ctx->SetS32(3, (int)(ctx->GetS32(3) + 0x3500));
      ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x2B90));
      ctx->SetS32(5, (int)(ctx->GetS32(16) + 0xB0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)0x18, ctx->GetU32(3));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
      // The object pointer itself is returned in register 2.
      ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
      // Sets the three words at object+0xB0: zero at +0xB0 and +0xB4, and the constant loaded into
      // F0 at +0xB8. The last two stores use register 5, computed before the saved registers were
      // reloaded, so the reload does not affect them.
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)0xB0, ctx->GetU32(0));
      ctx->SetS32(1, unchecked((int)0xBF800000));
      ctx->SetFpuBits(0, ctx->GetU32(1));
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x10));
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)8, ctx->GetFpuBits(0));
      Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)4, ctx->GetU32(0));
      ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x20));
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    public static unsafe void sub_00192BC8(CpuContext* ctx, byte* ram)
    {
      if (RuntimeDispatcher.CheckEntry(0x192BC8, ctx, ram)) return;
      ctx->SetS32(29, (int)(ctx->GetS32(29) + -0x30));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x20, ctx->GetVec(16));
      Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)0x10, ctx->GetVec(17));
      // Keeps both arguments in registers 16 and 17, because sub_0017C730 is called with them and
      // argument registers are not preserved across calls.
      ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
      Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
      ctx->SetU64(31, 0x192BE4);
      ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
      sub_0017C730(ctx, ram);
      // Next calls sub_003DE298 with the second argument first and object+0xB0 second, which is
      // the block sub_00192B70 sets up. Register 2 is left as that call produced it.
      ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
      ctx->SetU64(31, 0x192BF0);
      ctx->SetS32(5, (int)(ctx->GetS32(17) + 0xB0));
      sub_003DE298(ctx, ram);
      ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x20));
      ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)0x10));
      ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
      ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x30));
      RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
