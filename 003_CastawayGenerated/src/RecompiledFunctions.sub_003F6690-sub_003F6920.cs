/*
 * Three routines work on one structure whose address arrives in register 4, reading and writing
 * guest memory through Ps2Memory and keeping their state in CpuContext registers. sub_003F6690
 * clears the structure and stores fixed bit patterns in it. It also stores three results of
 * sub_003BD250 followed by sub_003BFC60 at offsets 52, 64 and 60. sub_003F6780 runs its body only
 * while the word at offset 80 is zero: it sets that word to 1 and chains direct calls with calls
 * through object tables, using offsets 0, 52, 72 and 76 that sub_003F6690 writes. sub_003F6920
 * runs only while that word is nonzero, makes a matching chain of calls and writes zero back to
 * it. Each routine uses register 29 as its stack pointer, saves what it overwrites and resumes at
 * register 31 through OnReturn.
 */
#pragma warning disable CS8500, CS0649, CS0169, CS0414

using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Function: sub_003F6690 @ 0x003F6690
    /// Callees: sub_003BD250, sub_003BFC60
    /// </summary>
    public static unsafe void sub_003F6690(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the whole body, frame setup included, is
        // skipped.
        if (RuntimeDispatcher.CheckEntry(0x003F6690u, ctx, ram)) return;

            // Opens a 32-byte frame. Register 16 is saved at offset 16 and the return address at
            // offset 0 because both are overwritten below, and the +32 before OnReturn closes the
            // frame.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -32));
        ctx->SetS32(1, 1110704128);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        ctx->SetS32(2, 3);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // Register 16 keeps the structure's base across the calls while register 4 is advanced by
        // the loop. Adding register 0 makes this a plain copy.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Offset 0 receives the bit pattern just placed in FPU register 0. sub_003F6780 later
        // reads this word back as a float multiplicand.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetFpuBits(0));
        // Register 2 starts at 2 and register 3 at -1. The loop runs for 2, 1, 0 and -1, four
        // passes. Each pass zeroes three words and moves register 4 by 12, clearing offsets 4
        // through 48, twelve words.
        ctx->SetS32(3, -1);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        bool __branchTaken;
        do
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 12), ctx->GetU32(0));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 12));
            // The test is captured before register 2 is decremented, so the decrement runs on
            // every pass, including the last, and leaves register 2 at -2.
            __branchTaken = ctx->GetU64(2) != ctx->GetU64(3);
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        } while (__branchTaken);

        // Two more bit patterns are built for FPU registers 0 and 1, the first from an upper half
        // ORed with low bits. They are stored at offsets 72 and 76, which sub_003F6780 loads into
        // FPU registers 14 and 15.
        ctx->SetS32(1, 953221120);
        ctx->SetU64(1, ctx->GetU64(1) | 46871);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, 4);
        ctx->SetS32(1, 1148846080);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // Offsets 52, 60 and 64 are zeroed here and overwritten with call results further down.
        // Offsets 68 and 80 stay zero, and the zero at 80 lets sub_003F6780 run its body.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 52), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 60), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 64), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 68), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 80), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 72), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 76), ctx->GetFpuBits(1));
        // Before each direct call, register 31 is loaded with the resume address, which is why the
        // entry value of register 31 was saved in the frame.
        ctx->SetU64(31, 4155148);
        // Offset 56 receives the 4 held in register 2 before register 2 is reused for call
        // results.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 56), ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        // The result of sub_003BD250 in register 2 becomes the first argument of sub_003BFC60,
        // with 320 and 16 in registers 5 and 6 and zero in registers 7 and 8.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 320);
        ctx->SetS32(6, 16);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4155172);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        ctx->SetU64(31, 4155180);
        // The first sub_003BFC60 result is stored at offset 52 just before the second sub_003BD250
        // call. The same pattern with 64 in place of 320 fills offset 64, and the third result
        // goes to offset 60.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 52), ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 64);
        ctx->SetS32(6, 16);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4155204);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        ctx->SetU64(31, 4155212);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 64), ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, 64);
        ctx->SetS32(6, 16);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4155236);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 60), ctx->GetU32(2));
        // Register 2 returns the structure's base address, taken from register 16 before that
        // register is restored.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Reloads the return address and register 16, then pops the 32-byte frame. OnReturn
        // continues at the restored register 31.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function: sub_003F6780 @ 0x003F6780
    /// Callees: sub_003F6A58, sub_003F6EC0, sub_004065A8, sub_003F6DB8, sub_003DBFD0
    /// </summary>
    public static unsafe void sub_003F6780(CpuContext* ctx, byte* ram)
    {
        // As in sub_003F6690, a true CheckEntry result skips the whole body.
        if (RuntimeDispatcher.CheckEntry(0x003F6780u, ctx, ram)) return;

            // Opens a 240-byte frame. Registers 16 to 19 are saved as 128-bit values, the return
            // address at 144 and FPU register 20 at 224. Offsets 0 to 79 and the buffer from 80
            // serve as call arguments.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -240));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(18));
        // The first argument is kept in register 17, the third in 18 and the second in 19, all
        // callee-saved, so they survive every call below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetFpuBits(20));
        // The word at offset 80 of the first argument is a guard. When it is nonzero the body is
        // skipped. This method sets it to 1 and sub_003F6920 clears it, so the body runs once per
        // clear.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80)));
        bool __branchTaken = ctx->GetU64(2) != ctx->GetU64(0);
        // This copy comes after the test has been captured and runs on both paths, though register
        // 19 is only read inside the block.
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        if (!__branchTaken) {
            ctx->SetS32(2, 1);
            ctx->SetU64(31, 4155324);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 80), ctx->GetU32(2));
            // sub_003F6A58 gets all three entry arguments unchanged, sub_003F6EC0 only the first,
            // sub_004065A8 the first and second, and sub_003F6DB8 the first and third.
            sub_003F6A58(ctx, ram);
            ctx->SetU64(31, 4155332);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003F6EC0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 4155344);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            sub_004065A8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 4155356);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_003F6DB8(ctx, ram);
            // Register 10 holds the table pointer at offset 96 of the third argument. Each
            // indirect call below reads a signed 16-bit value and a target from adjacent table
            // slots, adds the 16-bit value to the object's address to form register 4, then calls
            // the target.
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 96)));
            // Registers 5 to 9 point to stack blocks at 0, 16, 32, 48 and 64. The blocks at 0, 32
            // and 48 get two zero words, the one at 16 two copies of the FPU register 0 constant,
            // and the one at 64 four copies. FPU register 12 is zero.
            ctx->SetS32(3, (int)(ctx->GetS32(29) + 16));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(2, (int)(ctx->GetS32(29) + 64));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(10) + 408))));
            ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(0));
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetFpuBits(0));
            ctx->SetS32(7, (int)(ctx->GetS32(29) + 32));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetFpuBits(0));
            ctx->SetS32(8, (int)(ctx->GetS32(29) + 48));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 12), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetFpuBits(0));
            ctx->SetFpuBits(12, ctx->GetU32(0));
            // The target comes from slot 412. The 16-bit value read from slot 408 is added to the
            // third argument's address only here, since register 4 is not touched in between.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10) + 412)));
            uint __target3 = ctx->GetU32(2);
            ctx->SetU64(31, 4155464);
            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__target3, ctx, ram);
            // Register 3 plus 1832 names a fixed global word. The object it points to supplies two
            // integers, at offsets 28 and 24, that scale the float at offset 0 of the first
            // argument.
            ctx->SetS32(3, 4849664);
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 1832)));
            ctx->SetS32(16, (int)(ctx->GetS32(29) + 80));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 28)));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 24)));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 336))));
            // Both integers are converted to float first. With 3.0 at offset 0, 640 at offset 28
            // and 480 at offset 24, FPU register 20 becomes 3.0 × 640 = 1920.0, then 1920.0 / 480
            // = 4.0.
            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
            // The global object's own table pointer is at its offset 0. Slots 336 and 340 give the
            // adjustment and the target for a call based on that object.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 340)));
            ctx->F[20] = Ps2Float.Div(ctx->F[20], ctx->F[1]);
            uint __target4 = ctx->GetU32(5);
            ctx->SetU64(31, 4155524);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
            RuntimeDispatcher.CallIndirect(__target4, ctx, ram);
            // FPU register 0, as left by the indirect call, moves to 13. Offsets 72 and 76 go to
            // 14 and 15 and the scaled value to 12, and these four with the stack buffer at 80 are
            // the inputs to sub_003DBFD0.
            ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 72)));
            ctx->SetFpuBits(13, ctx->GetFpuBits(0));
            ctx->SetFpuBits(15, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 76)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 4155548);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_003DBFD0(ctx, ram);
            // Register 16 still points at the stack buffer at 80, so the call through slots 264
            // and 268 of the third argument's table receives it in register 5.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 96)));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 264))));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 268)));
            uint __target5 = ctx->GetU32(6);
            ctx->SetU64(31, 4155572);
            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__target5, ctx, ram);
            // Offset 96 is reloaded before each call. Slots 248/252 are called first, then slots
            // 24/28 with offset 52 of the first argument in register 5 and 4 in register 6, the
            // same pair sub_003F6920 calls.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 96)));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 248))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 252)));
            uint __target6 = ctx->GetU32(3);
            ctx->SetU64(31, 4155592);
            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__target6, ctx, ram);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 96)));
            ctx->SetS32(6, 4);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 52)));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 24))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 28)));
            uint __target7 = ctx->GetU32(2);
            ctx->SetU64(31, 4155620);
            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__target7, ctx, ram);
            // The last call goes through the second argument's table at offset 156, slots 16 and
            // 20, with the third argument in register 5. sub_003F6920 makes the same call early
            // on.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 156)));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
            uint __target8 = ctx->GetU32(2);
            ctx->SetU64(31, 4155644);
            ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__target8, ctx, ram);
        }
        // Both paths meet here. The saved registers, the return address and FPU register 20 are
        // reloaded before the 240-byte frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 240));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function: sub_003F6920 @ 0x003F6920
    /// Callees: sub_00406640, sub_003F6DB8
    /// </summary>
    public static unsafe void sub_003F6920(CpuContext* ctx, byte* ram)
    {
        // As above, a true CheckEntry result skips the whole body.
        if (RuntimeDispatcher.CheckEntry(0x003F6920u, ctx, ram)) return;

            // Opens a 64-byte frame for registers 16 to 18 and the return address. The first
            // argument is then kept in 18, the second in 16 and the third in 17.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        // The body runs only when the guard at offset 80 is nonzero, as sub_003F6780 leaves it.
        // Every path through the body ends by writing zero back to the guard.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 80)));
        bool __branchTaken = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        if (!__branchTaken) {
            ctx->SetU64(31, 4155728);
            // sub_00406640 gets the three entry argument registers unchanged. It is followed by
            // the call through the second argument's table at 156, slots 16 and 20, with the third
            // argument in register 5.
            sub_00406640(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 156)));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 16))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20)));
            uint __target9 = ctx->GetU32(3);
            ctx->SetU64(31, 4155752);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(__target9, ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 4155764);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_003F6DB8 receives the first and third arguments, as in sub_003F6780.
            sub_003F6DB8(ctx, ram);
            // Slots 584 and 588 of the third argument's table are called with FPU registers 12 and
            // 13 at zero, and 14, 15 and 16 all holding the same constant pattern.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 96)));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(14, ctx->GetU32(1));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 584))));
            ctx->SetFpuBits(12, ctx->GetU32(0));
            ctx->SetFpuBits(15, ctx->GetFpuBits(14));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 588)));
            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
            ctx->SetFpuBits(13, ctx->GetFpuBits(12));
            uint __target10 = ctx->GetU32(3);
            ctx->SetU64(31, 4155808);
            ctx->SetFpuBits(16, ctx->GetFpuBits(14));
            RuntimeDispatcher.CallIndirect(__target10, ctx, ram);
            // Offset 68 of the first argument selects the tail. When it is zero, only the guard is
            // cleared; otherwise more table calls run before the guard is cleared.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 68)));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 80), ctx->GetU32(0));
            }
            else {
                // Register 7 takes the word at offset 20 of the offset-68 pointer p if that word
                // is nonzero. Otherwise, if p+24 holds a nonzero q, it takes q+20, else zero. For
                // example, p+20 = 0 and p+24 = q gives q+20.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20)));
                bool __branchTaken11 = ctx->GetU64(4) != ctx->GetU64(0);
                ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
                if (!__branchTaken11) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 24)));
                    bool __branchTaken12 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!__branchTaken12) {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20)));
                    }
                }
                // The chosen object's table at its offset 76, slots 16 and 20, is called with the
                // third argument in register 5 and zero in register 6.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 76)));
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
                uint __target13 = ctx->GetU32(2);
                ctx->SetU64(31, 4155876);
                ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__target13, ctx, ram);
                // Slots 472 and 476 of the third argument's table get 1 and 2 in registers 5 and 6
                // and zero in 7 and 8. Slots 248/252 and 24/28 follow with the same inputs as at
                // the end of sub_003F6780's body.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 96)));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(5, 1);
                ctx->SetS32(6, 2);
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 472))));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 476)));
                uint __target14 = ctx->GetU32(3);
                ctx->SetU64(31, 4155912);
                ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__target14, ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 96)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 248))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 252)));
                uint __target15 = ctx->GetU32(3);
                ctx->SetU64(31, 4155932);
                ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__target15, ctx, ram);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 96)));
                ctx->SetS32(6, 4);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 52)));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(7) + 24))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 28)));
                uint __target16 = ctx->GetU32(2);
                ctx->SetU64(31, 4155960);
                ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(__target16, ctx, ram);
                // Clearing the guard last means sub_003F6780 can run its body again only after all
                // calls above have returned.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 80), ctx->GetU32(0));
            }
        }
        // Restores registers 16 to 18 and the return address, then releases the 64-byte frame
        // before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
