/*
 * Initialises an object whose address arrives in register 4, and returns that same address in
 * register 2. It saves register 16, the return address and FPU registers 20 to 23 in a 96-byte
 * frame on the stack held in register 29, then clears and fills fixed offsets of the object. Three
 * times it calls sub_003BD250 followed by sub_003BFC60 with arguments 16, 16, 0, 0, and stores
 * each result at offsets 44, 48 and 64. An indirect call through a table reached from a global
 * pointer follows, and the saved registers are restored before OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled PS2 functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// 0x00302BC0
    /// </summary>
    public static unsafe void sub_00302BC0(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true for this address, the method returns before building its
        // frame, so no register or memory is changed here.
        if (RuntimeDispatcher.CheckEntry(0x00302BC0U, ctx, ram))
        {
            return;
        }

        // Opens a 96-byte frame. Offsets 0 to 27 serve as scratch space, 32 holds the return
        // address, 48 holds the 128-bit register 16, and 64 to 88 hold the four FPU registers.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(1, 1094713344);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetS32(2, 5111808);
        // Register 0 reads as zero, so adding it copies the object pointer from register 4 into
        // register 16, which every later object write uses.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetFpuBits(23));
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(22));
        // Completes the value whose upper half was set earlier: 5111808 + (-20152) = 5091656,
        // which is written to the object at +108.
        ctx->SetS32(2, ctx->GetS32(2) + -20152);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(20));
        // Clears the words at +0 to +28, +40, +52, +68 and +88; the gaps at +32, +36, +104 and
        // +108 get explicit values right after.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104, ctx->GetU32(5));
        // Register 31 is overwritten before each direct call, which is why the entry value was
        // saved at stack +32 and is reloaded at the end.
        ctx->SetU64(31, 3157048);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108, ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        // Each pair builds a 32-bit pattern from an upper half ORed with 16 low bits and moves it
        // into an FPU register, filling f23, f22, f20 and f21 for the 16-byte fills below.
        ctx->SetS32(1, 1053556736);
        ctx->SetU64(1, ctx->GetU64(1) | 52429);
        ctx->SetFpuBits(23, ctx->GetU32(1));
        // The result of sub_003BD250 in register 2 becomes the first argument of sub_003BFC60,
        // with 16 in registers 5 and 6 and zero in registers 7 and 8.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 16);
        ctx->SetS32(6, 16);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(22, ctx->GetU32(1));
        ctx->SetS32(1, 1058603008);
        ctx->SetU64(1, ctx->GetU64(1) | 39322);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->SetU64(31, 3157104);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        ctx->SetS32(1, 1060306944);
        ctx->SetU64(1, ctx->GetU64(1) | 13107);
        ctx->SetFpuBits(21, ctx->GetU32(1));
        // Writes f23, f22, f20 and f21, in that order, into the 16 bytes at the address
        // sub_003BFC60 returned, then keeps that address at +44.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(21));
        ctx->SetU64(31, 3157140);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 16);
        ctx->SetS32(6, 16);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3157164);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        // The same four values fill the second block, whose address goes to +48; the third block,
        // stored at +64, receives none.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(21));
        // Zeroes stack bytes 0 to 7 so the left/right load pair can copy them as one unaligned
        // 64-bit value into object bytes +56 to +63.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 63);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 56);
        ctx->SetU64(31, 3157216);
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 16);
        ctx->SetS32(6, 16);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3157240);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        ctx->SetS32(3, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(2));
        // Register 6 keeps the pointer read from 4849664 + 1656. Its first word gives a table,
        // from which a signed 16-bit adjustment at +40 and a call target at +44 are read.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1656));
        ctx->SetS32(5, 5767168);
        // 5767168 - 19736 = 5747432 is passed in register 5.
        ctx->SetS32(5, ctx->GetS32(5) + -19736);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
        uint __target1 = ctx->GetU32(3);
        ctx->SetU64(31, (ulong)3157280);
        // The first argument is that pointer plus the sign-extended adjustment; for example, 4096
        // with an adjustment of -8 passes 4088.
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__target1, ctx, ram);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // The object pointer goes into register 2 as the return value.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
        // Stages a 12-byte triple at stack +16, with f1's bits followed by two zero words, then
        // copies it to object bytes +76 to +87 as an unaligned doubleword plus one word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetFpuBits(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 83);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 76);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 84, ctx->GetU32(3));
        // A second all-zero triple is staged at stack +0 to +11 and copied to object bytes +92 to
        // +103.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 99);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 92);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100, ctx->GetU32(3));
        // Restores register 16 and FPU registers 23 to 20 from their entry slots, then releases
        // the 96-byte frame, and OnReturn receives the restored return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
