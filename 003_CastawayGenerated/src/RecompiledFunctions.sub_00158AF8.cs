/*
 * Builds a 0x70-byte block of float pairs and byte entries from three input pairs and passes it to
 * routines reached through function tables of a shared object. The method works on the register
 * file in ctx and the memory in ram. It saves registers on the stack and finds a target object
 * from the structure in register 5. It then makes a chain of indirect calls, each resuming at the
 * address it loads into register 31. The shared object is reloaded from 0x490000+0x1fe8 after
 * every call, and both zero checks skip straight to the restore.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00158AF8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, before the stack pointer or any
        // register is changed.
        if (RuntimeDispatcher.CheckEntry(0x00158AF8, ctx, ram)) return;
        // Lowers the stack pointer (register 29) by 384 bytes and stores registers 16–19, 31 and
        // FPU 20, which the epilogue restores from the same offsets. Registers 16, 17 and 18 then
        // hold the input pointers from registers 8, 6 and 7, and FPU 20 keeps the float from FPU
        // 12 for the fill loop. Adding register 0 is a plain copy, since it reads as zero.
        ctx->SetS32(29, ctx->GetS32(29) + -384);Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x160, ctx->GetVec(16));Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x150, ctx->GetVec(17));ctx->SetU64(16, ctx->GetU64(8) + ctx->GetU64(0));Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x140, ctx->GetVec(18));ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x170, ctx->GetFpuBits(20));ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x130, ctx->GetVec(19));ctx->SetFpuBits(20, ctx->GetFpuBits(12));bool L0 = ctx->GetU64(5) == ctx->GetU64(0);Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x120, ctx->GetU64(31));if (!L0)
        {
        // Register 19 keeps the base 0x490000 for the rest of the method. The word at +0x1fe8 from
        // it is the shared object, and the target object is the word at +0x14 of the structure in
        // register 5.
        ctx->SetS32(2, (0x490000));ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x14));ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));bool L1 = ctx->GetU64(4) == ctx->GetU64(0);ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x1fe8));if (!L1)
        {
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));}
        else
        {
        // With no object at +0x14, the word at +0x14 of the structure found at +0x18 is used
        // instead, and register 7 stays zero when that structure is absent.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x18));bool L2 = ctx->GetU64(5) == ctx->GetU64(0);ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));if (!L2)
        {
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x14));
        }
        }

        // Every indirect call follows one pattern. It reads a signed 16-bit adjustment and a
        // function pointer from adjacent table slots and adds the adjustment to the object to form
        // register 4. It then sets register 31 and calls through the pointer. The first call uses
        // the target object's table at +0x4c, with the shared object and 0 as arguments. The
        // second uses the shared object's table at +0x60, slots 0x1d8/0x1dc, with 1, 2, 1, 0 in
        // registers 5 to 8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x4c));ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x10));ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14));uint JR3 = ctx->GetU32(2);ctx->SetU64(31, (0x158b70));ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));RuntimeDispatcher.CallIndirect(JR3, ctx, ram);ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x1fe8));ctx->SetS32(5, (0x1));ctx->SetS32(7, (0x1));ctx->SetS32(6, (0x2));ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x60));ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x1d8));ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x1dc));uint JR4 = ctx->GetU32(3);ctx->SetU64(31, (0x158b98));ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));RuntimeDispatcher.CallIndirect(JR4, ctx, ram);ctx->SetS32(4, (int)(/*addiu*/ctx->GetS32(29) + 0x10));ctx->SetS32(7, (int)(/*addiu*/ctx->GetS32(29) + 0x110));ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));ctx->SetS32(3, (-1));ctx->SetS32(2, (3));
ctx->SetS32(2, ctx->GetS32(2) + -1);
// Counts register 2 down through 2, 1, 0 and -1, stopping on the -1 in register 3; it writes no
// memory.
while (true)
{
        if (ctx->GetU64(2) == ctx->GetU64(3))
            break;
ctx->SetS32(2, ctx->GetS32(2) + -1);
}

        ctx->SetS32(2, (int)(/*addiu*/ctx->GetS32(4) + 0x70));ctx->SetS32(3, (3));ctx->SetS32(6, (-1));
        bool CL5;
        do
        {
            // Four passes, with register 3 going 3, 2, 1, 0 until it equals -1, clear two words
            // per 0x20-byte step from stack +0x80. This zeroes eight words from +0x8c to +0xfc,
            // 0x10 apart.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0xc, ctx->GetU32(0));ctx->SetS32(3, (int)(/*addiu*/ctx->GetS32(3) + -1));Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x1c, ctx->GetU32(0));
            ctx->SetS32(2, (int)(/*addiu*/ctx->GetS32(2) + 0x20));bool TMP_CMP5;CL5 = ((TMP_CMP5 = ctx->GetU64(3) == ctx->GetU64(6))) ? false : true;
        }while (CL5);
// Clears stack +0x100 and +0x104, and writes 0x3f800000, the IEEE single 1.0, into the words at
// +0x110, +0x114 and +0x118.
Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xf4, ctx->GetU32(0));Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xf0, ctx->GetU32(0));ctx->SetS32(1, (0x3f800000));ctx->SetFpuBits(0, ctx->GetU32(1));Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x104, ctx->GetU32(0));Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x100, ctx->GetU32(0));Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x4, ctx->GetFpuBits(0));Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x8, ctx->GetFpuBits(0));Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x110, ctx->GetFpuBits(0));
        // Copies that 12-byte triple to stack +0x10: the left/right pairs move 8 bytes without
        // needing alignment, then one word follows. Three table calls on the shared object come
        // next. Slots 0x170/0x174 get register 5 still pointing at the copy, slots 0x130/0x134 get
        // 8, and slots 0xf8/0xfc get the shared object itself.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x117);Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x110);ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x118));Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x17);Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x10);Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18, ctx->GetU32(3));ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x1fe8));ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x60));ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x170));ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x174));uint JR5 = ctx->GetU32(3);ctx->SetU64(31, (0x158c44));ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));RuntimeDispatcher.CallIndirect(JR5, ctx, ram);ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x1fe8));ctx->SetS32(5, (0x8));ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x60));ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x130));ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x134));uint JR6 = ctx->GetU32(3);ctx->SetU64(31, (0x158c60));ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));RuntimeDispatcher.CallIndirect(JR6, ctx, ram);ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x1fe8));ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x60));ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0xf8));ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xfc));uint JR7 = ctx->GetU32(3);ctx->SetU64(31, (0x158c78));ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));RuntimeDispatcher.CallIndirect(JR7, ctx, ram);ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x1fe8));ctx->SetS32(5, (0x70));ctx->SetU64(31, (0x158c88));ctx->SetS32(6, (0x10));
        // Called with the shared object, 0x70 and 0x10; every write below to the returned block
        // stays within its first 0x70 bytes.
        sub_004094E8(ctx, ram);
        // Register 9 becomes block+0x60 before the zero test and reaches the final call as an
        // argument.
        bool L3 = ctx->GetU64(2) == ctx->GetU64(0);ctx->SetS32(9, (int)(ctx->GetS32(2) + 0x60));if (!L3)
        {
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));ctx->SetS32(12, (int)(/*addiu*/ctx->GetS32(2) + 0x40));ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));ctx->SetS32(5, (3));ctx->SetS32(13, (int)(/*addiu*/ctx->GetS32(2) + 0x10));ctx->SetS32(14, (int)(/*addiu*/ctx->GetS32(2) + 0x20));ctx->SetS32(15, (int)(/*addiu*/ctx->GetS32(2) + 0x30));ctx->SetS32(6, (0x7f));ctx->SetS32(7, (-1));
        bool CL6;
        do
        {
            // Four passes, with register 5 going from 3 to -1. Each writes bytes 0, 0x7f, 0, 0x7f
            // into the next 4-byte entry from block+0x60. Each also writes FPU 20 at +8 and zero
            // at +0xc of the next 16-byte record from block+0. The second pass, for example, fills
            // bytes +0x64..+0x67 and words +0x18 and +0x1c.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)(ctx->GetU32(0)));ctx->SetS32(5, (int)(/*addiu*/ctx->GetS32(5) + -1));Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0x1, (byte)(ctx->GetU32(6)));Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0x2, (byte)(ctx->GetU32(0)));Ps2Memory.Write8(ctx, ram, ctx->GetU32(3) + 0x3, (byte)(ctx->GetU32(6)));Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x8, ctx->GetFpuBits(20));ctx->SetS32(3, (int)(/*addiu*/ctx->GetS32(3) + 4));Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0xc, ctx->GetU32(0));ctx->SetS32(4, (int)(/*addiu*/ctx->GetS32(4) + 0x10));bool TMP_CMP6;CL6 = ((TMP_CMP6 = ctx->GetU64(5) == ctx->GetU64(7))) ? false : true;
        }while (CL6);
// Let P, A and B be the pairs at registers 16, 17 and 18. Records 0 to 3 get A+P, B+P, A−P and B−P
// componentwise in their first two words. The pairs at block+0x40..+0x5c become (0,1), (1,1),
// (0,0) and (1,0), using 1.0 from FPU 2. Registers 5 to 11 end as 4, block, block+0x40, 0,
// block+0x60, 0, 0.
ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));ctx->SetU64(7, ctx->GetU64(12) + ctx->GetU64(0));ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));ctx->SetS32(1, (0x3f800000));ctx->SetFpuBits(2, ctx->GetU32(1));ctx->SetS32(5, (0x4));ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(1));ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4));ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x4, ctx->GetFpuBits(0));Ps2Memory.Write32(ctx, ram, ctx->GetU32(12), ctx->GetU32(0));Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 0x4, ctx->GetFpuBits(2));ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x10, ctx->GetFpuBits(0));ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x4));ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);Ps2Memory.Write32(ctx, ram, ctx->GetU32(13) + 0x4, ctx->GetFpuBits(1));Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 0x8, ctx->GetFpuBits(2));Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 0xc, ctx->GetFpuBits(2));ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x20, ctx->GetFpuBits(0));ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4));ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);Ps2Memory.Write32(ctx, ram, ctx->GetU32(14) + 0x4, ctx->GetFpuBits(1));Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 0x10, ctx->GetU32(0));Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 0x14, ctx->GetU32(0));ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x30, ctx->GetFpuBits(0));ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x4));ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4));ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);Ps2Memory.Write32(ctx, ram, ctx->GetU32(15) + 0x4, ctx->GetFpuBits(1));Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 0x18, ctx->GetFpuBits(2));Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 0x1c, ctx->GetU32(0));
        // Stores zero at the bottom of the frame as a further argument and makes the last table
        // call, slots 0x20/0x24 of the shared object.
        ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x1fe8));ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 0x60));ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x20));Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x24));uint JR13 = ctx->GetU32(3);ctx->SetU64(31, (0x158dbc));ctx->SetS32(4, ctx->GetS32(12) + ctx->GetS32(4));RuntimeDispatcher.CallIndirect(JR13, ctx, ram);
        }
        }

        // Restores registers 16–19, 31 and FPU 20, releases the 384-byte frame and hands the
        // restored return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x160));ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x150));ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x140));ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x130));ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x120));ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x170));ctx->SetS32(29, (int)(/*addiu*/ctx->GetS32(29) + 0x180));RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
