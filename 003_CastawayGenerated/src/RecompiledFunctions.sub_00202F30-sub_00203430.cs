/*
 * Three routines operate on an emulated CPU state. Each one reads and writes numbered registers
 * through ctx and guest memory through ram. Register 29 serves as the stack pointer, register 31
 * as the return address, registers 4 to 7 as arguments, register 2 as the result, and register 0
 * always reads as zero. Each routine first asks RuntimeDispatcher.CheckEntry whether to run, then
 * reserves a stack frame and saves the registers 16 and up that it overwrites, restoring them and
 * passing the return address to RuntimeDispatcher.OnReturn at the end. sub_00202F30 clears fields
 * of one object and makes a fixed run of sub_00251430 calls on it; sub_00203210 makes a chain of
 * table-dispatched calls and stores six float results into a block based at 0x510000; sub_00203430
 * visits each word of a begin/end array in a header, empties the header and hands the old begin
 * pointer to sub_003C0540. The routines share nothing but the CPU context and guest memory.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled functions.
/// </summary>
public static partial class RecompiledFunctions
{
    // Function at 0x00202F30 (Size: 696 bytes)
    public static unsafe void sub_00202F30(CpuContext* ctx, byte* ram)
    {
        // The number is this routine's own address from the header comment (0x00202F30 in
        // decimal). When CheckEntry returns true, the body is skipped entirely, so no frame is
        // built and no register changes here.
        if (RuntimeDispatcher.CheckEntry(2109232, ctx, ram)) return;
        unchecked {
                            // Reserves 32 bytes of stack, with the 128-bit register 16 at offset
                            // 16 and the return address at offset 0. The epilogue reads the same
                            // slots back and adds the same 32, so both ends must change together.
                            ctx->SetS32(29, ctx->GetS32(29) + -32);
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
                            // Adding register 0 is a plain copy. Register 16 holds the object
                            // pointer for the whole routine because register 4 is rewritten before
                            // every call.
                            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
                            // Classifies the signed 16-bit field at offset 196. After subtracting
                            // 2, the unsigned compare against 3 yields 1 only for field values 2,
                            // 3 and 4. Example: 5 becomes 3, which is not below 3, giving 0; 1
                            // becomes -1, which as an unsigned number is huge, so it also gives 0.
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 196));
                            ctx->SetS32(2, ctx->GetS32(2) + -2);
                            ctx->SetU64(2, ctx->GetU64(2) < 3 ? 1UL : 0UL);
                            // The argument for sub_002016F0, a pointer 108 bytes into the object,
                            // is prepared before the test and goes unused when the call is
                            // skipped.
                            ctx->SetS32(4, ctx->GetS32(16) + 108);
            // sub_002016F0 runs only when the field was outside 2..4.
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            // Each direct call is preceded by loading register 31 with an address
                            // inside this routine's range, which is the value a call from that
                            // point leaves as its return address.
                            ctx->SetU64(31, 2109276);
                            sub_002016F0(ctx, ram);
            }
                            // Zeros the words at object offsets 276 and 340, using register 0 as
                            // the source.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 276, (uint)ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 340, (uint)ctx->GetU64(0));
                            // First of fourteen sub_00251430 calls with the same shape: register 4
                            // is the object, register 5 a selector and register 6 zero. The
                            // selectors run 8 through 17, then 34, 32, 33 and 35, in that order.
                            ctx->SetS32(5, 8);
                            ctx->SetU64(31, 2109300);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00251430(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, 9);
                            ctx->SetU64(31, 2109316);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00251430(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, 10);
                            ctx->SetU64(31, 2109332);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00251430(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, 11);
                            ctx->SetU64(31, 2109348);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00251430(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, 12);
                            ctx->SetU64(31, 2109364);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00251430(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, 13);
                            ctx->SetU64(31, 2109380);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00251430(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, 14);
                            ctx->SetU64(31, 2109396);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00251430(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, 15);
                            ctx->SetU64(31, 2109412);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00251430(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, 16);
                            ctx->SetU64(31, 2109428);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00251430(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, 17);
                            ctx->SetU64(31, 2109444);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00251430(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, 34);
                            ctx->SetU64(31, 2109460);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00251430(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, 32);
                            ctx->SetU64(31, 2109476);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00251430(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, 33);
                            ctx->SetU64(31, 2109492);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00251430(ctx, ram);
                            // Same call with selector 35; the argument registers are set in a
                            // different order, but the values passed are identical.
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 2109508);
                            ctx->SetS32(5, 35);
                            sub_00251430(ctx, ram);
                            // Builds an address from 0x510000 (5308416) plus 4294944428, which
                            // wraps in 32-bit arithmetic to a subtraction of 22868. The word read
                            // there becomes the first argument of sub_00251648, and the object is
                            // the second.
                            ctx->SetS32(2, 5308416);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 2109524);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428));
                            sub_00251648(ctx, ram);
                            // The last sub_00251430 call uses selector 42. Its third argument is
                            // the signed 16-bit field at offset 192 with bit 6 (value 64) set; for
                            // example, a field of 3 is passed as 67.
                            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 192));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, 42);
                            ctx->SetU64(31, 2109544);
                            ctx->SetU64(6, ctx->GetU64(6) | 64);
                            sub_00251430(ctx, ram);
                            // Restores register 16 and the return address from the frame, pops 32
                            // bytes and continues through OnReturn at the saved address.
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
                            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
                            ctx->SetS32(29, ctx->GetS32(29) + 32);
                            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    // Function at 0x00203210 (Size: 544 bytes)
    public static unsafe void sub_00203210(CpuContext* ctx, byte* ram)
    {
        // The decimal form of 0x00203210; a true result from CheckEntry skips the whole body.
        if (RuntimeDispatcher.CheckEntry(2109968, ctx, ram)) return;
        unchecked {
                            // Builds a 64-byte frame with register 16 at offset 48, register 17 at
                            // 32 and the return address at 16. Offset 0 later holds a local object
                            // pointer that is reloaded before each use, because calls may
                            // overwrite registers below 16.
                            ctx->SetS32(29, ctx->GetS32(29) + -64);
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
                            // Register 16 keeps the incoming object pointer for the first two
                            // dispatched calls.
                            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
                            // Table dispatch: the object's first word points to a table whose
                            // entries are a signed 16-bit offset, added to the object pointer to
                            // form the first argument, followed by a 32-bit target address. This
                            // first call uses the entry at table offsets 8 and 12.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                            // The target is copied into a local before registers 31 and 4 are set,
                            // so CallIndirect jumps to the address read from the table.
                            uint t16 = ctx->GetU32(2);
                            ctx->SetU64(31, 2110008);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t16, ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                            // Keeps the first call's result in register 17, then calls the entry
                            // at table offsets 16 and 20 on the same object.
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                            uint t17 = ctx->GetU32(2);
                            ctx->SetU64(31, 2110032);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t17, ctx, ram);
                            // Moves the second call's result into register 16 and passes 20 to
                            // sub_003C03B0, whose result becomes the only argument of
                            // sub_00249B50.
                            ctx->SetS32(4, 20);
                            ctx->SetU64(31, 2110044);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, 2110052);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_00249B50(ctx, ram);
                            // The pointer returned by sub_00249B50 is saved at stack offset 0, and
                            // every later call on that object reloads it from there.
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, (uint)ctx->GetU64(5));
            // When that pointer is non-null, its table entry at 16 and 20 is called on it.
            if (ctx->GetU64(5) != ctx->GetU64(0)) {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
                            uint t18 = ctx->GetU32(2);
                            ctx->SetU64(31, 2110084);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t18, ctx, ram);
            }
                            // Forms -1: 0xFFFF0000 (loaded as -65536) OR 0xFFFF sets all of the
                            // low 32 bits.
                            ctx->SetS32(2, -65536);
                            ctx->SetU64(2, ctx->GetU64(2) | 65535);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
            // The entry at 120 and 124 is called only when the first dispatched call's result
            // differs from -1. It receives that result in register 5 and the second call's result
            // in register 6.
            if (ctx->GetU64(17) != ctx->GetU64(2)) {
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 120));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 124));
                            uint t19 = ctx->GetU32(2);
                            ctx->SetU64(31, 2110128);
                            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t19, ctx, ram);
            }
                            // First of six calls through the entry at table offsets 104 and 108.
                            // Each takes register 5 as 0x4C0000 (4980736) plus an offset and
                            // register 6 as 1, with float argument register 12 loaded from a fixed
                            // bit pattern built in register 1. The six offsets are -25640, -25608,
                            // -25584, -25552, -25512 and -25488.
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                            ctx->SetS32(5, 4980736);
                            ctx->SetS32(1, 1060306944);
                            ctx->SetU64(1, ctx->GetU64(1) | 13107);
                            ctx->SetFpuBits(12, ctx->GetU32(1));
                            ctx->SetS32(5, ctx->GetS32(5) + -25640);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0));
                            ctx->SetS32(6, 1);
                            // Registers 16 and 17 are both reset to 0x510000 here, after their
                            // earlier values have been used for the last time. From now on they
                            // serve only as the base for the stores at offsets 2412 and 2424.
                            ctx->SetS32(16, 5308416);
                            ctx->SetS32(17, 5308416);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
                            uint t20 = ctx->GetU32(2);
                            ctx->SetU64(31, 2110184);
                            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t20, ctx, ram);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                            ctx->SetS32(2, 5308416);
                            ctx->SetS32(1, 1088421888);
                            ctx->SetFpuBits(12, ctx->GetU32(1));
                            ctx->SetS32(5, 4980736);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0));
                            ctx->SetS32(5, ctx->GetS32(5) + -25608);
                            // Each call's float result in f0 is stored while the next call is
                            // being set up, so results land one step late. The first call's result
                            // goes to 0x510000 + 2408, the second's to 2412, and so on in steps of
                            // 4 up to 2428 for the sixth.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 2408, (uint)ctx->GetFpuBits(0));
                            ctx->SetS32(6, 1);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
                            uint t21 = ctx->GetU32(2);
                            ctx->SetU64(31, 2110236);
                            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t21, ctx, ram);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                            ctx->SetS32(5, 4980736);
                            ctx->SetS32(1, 1097859072);
                            ctx->SetFpuBits(12, ctx->GetU32(1));
                            ctx->SetS32(5, ctx->GetS32(5) + -25584);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0));
                            ctx->SetS32(6, 1);
                            // The second call's result is converted from single precision to an
                            // integer by Ps2Float.CvtWS before being stored at 2412. The other
                            // results are written as raw float bits, apart from the fifth.
                            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 2412, (uint)ctx->GetFpuBits(1));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
                            uint t22 = ctx->GetU32(2);
                            ctx->SetU64(31, 2110288);
                            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t22, ctx, ram);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                            ctx->SetS32(2, 5308416);
                            ctx->SetS32(1, 1077936128);
                            ctx->SetFpuBits(12, ctx->GetU32(1));
                            ctx->SetS32(5, 4980736);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0));
                            ctx->SetS32(5, ctx->GetS32(5) + -25552);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 2416, (uint)ctx->GetFpuBits(0));
                            ctx->SetS32(6, 1);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
                            uint t23 = ctx->GetU32(2);
                            ctx->SetU64(31, 2110340);
                            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t23, ctx, ram);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                            ctx->SetS32(2, 5308416);
                            ctx->SetS32(1, 1184628736);
                            ctx->SetU64(1, ctx->GetU64(1) | 16384);
                            ctx->SetFpuBits(12, ctx->GetU32(1));
                            ctx->SetS32(5, 4980736);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0));
                            ctx->SetS32(5, ctx->GetS32(5) + -25512);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 2420, (uint)ctx->GetFpuBits(0));
                            ctx->SetS32(6, 1);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
                            uint t24 = ctx->GetU32(2);
                            ctx->SetU64(31, 2110396);
                            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t24, ctx, ram);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                            ctx->SetS32(5, 4980736);
                            ctx->SetS32(1, 1051197440);
                            ctx->SetU64(1, ctx->GetU64(1) | 62915);
                            ctx->SetFpuBits(12, ctx->GetU32(1));
                            ctx->SetS32(5, ctx->GetS32(5) + -25488);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0));
                            ctx->SetS32(6, 1);
                            // The fifth result also passes through CvtWS and is stored as an
                            // integer at 2424, through register 17.
                            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 2424, (uint)ctx->GetFpuBits(1));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108));
                            uint t25 = ctx->GetU32(2);
                            ctx->SetU64(31, 2110452);
                            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t25, ctx, ram);
                            // The sixth result goes to 2428, and register 5 is reloaded with the
                            // saved object pointer for the test that follows.
                            ctx->SetS32(2, 5308416);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 2428, (uint)ctx->GetFpuBits(0));
            // A non-null object gets one more call through its entry at 24 and 28 before the frame
            // is released.
            if (ctx->GetU64(5) != ctx->GetU64(0)) {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                            uint t26 = ctx->GetU32(2);
                            ctx->SetU64(31, 2110488);
                            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(t26, ctx, ram);
            }
                            // Restores registers 16 and 17 and the return address, pops 64 bytes
                            // and continues through OnReturn.
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
                            ctx->SetS32(29, ctx->GetS32(29) + 64);
                            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    // Function at 0x00203430 (Size: 608 bytes)
    public static unsafe void sub_00203430(CpuContext* ctx, byte* ram)
    {
        // The decimal form of 0x00203430; a true result from CheckEntry skips the whole body.
        if (RuntimeDispatcher.CheckEntry(2110512, ctx, ram)) return;
        unchecked {
                            // Builds a 112-byte frame with registers 17, 16 and 18 at offsets 80,
                            // 96 and 64 and the return address at 48. Offsets 0, 4 and 8 hold a
                            // local copy of the header words.
                            ctx->SetS32(29, ctx->GetS32(29) + -112);
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
                            // Register 17 keeps the argument, a header whose words at offsets 0
                            // and 4 act as begin and end pointers of a 4-byte-slot array, followed
                            // by a third word at offset 8.
                            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
                            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
                            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            // An empty range, where begin equals end, skips the per-slot loop. This matters
            // because that loop tests for the end only after it has handled a slot.
            if (ctx->GetU64(18) == ctx->GetU64(2)) {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            } else {
                            // Register 18 walks the slots and register 16 holds the current slot's
                            // word.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));
                            // Loop 0
                            while (true) {
            // A null slot makes no calls; only the end pointer is read again.
            if (ctx->GetU64(16) == ctx->GetU64(0)) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            } else {
                            ctx->SetU64(31, 2110576);
                            // For a non-null element, sub_001DF528 receives the word at element
                            // offset 16, then sub_003BD250 runs, and its result together with the
                            // element are passed to sub_003BFF60.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                            sub_001DF528(ctx, ram);
                            ctx->SetU64(31, 2110584);
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 2110596);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003BFF60(ctx, ram);
                            // The end pointer is reread from the header after every slot instead
                            // of being kept in a register, so the loop stops at whatever end the
                            // header holds at that moment.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            }
                            // Advances one 4-byte slot. For example, a header with begin 0x1000
                            // and end 0x100C visits 0x1000, 0x1004 and 0x1008, then stops.
                            ctx->SetS32(18, ctx->GetS32(18) + 4);
            if (ctx->GetU64(18) == ctx->GetU64(2)) {
                            break;
            }
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0));
            }
                            // Register 3 takes the begin pointer as the header holds it after the
                            // loop.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            }
                            // Copies begin, end and the third word to stack offsets 0, 4 and 8,
                            // then zeros all three header words. The header is left empty while
                            // the stack copy keeps the old pointers.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, (uint)ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, (uint)ctx->GetU64(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, (uint)ctx->GetU64(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, (uint)ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, (uint)ctx->GetU64(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, (uint)ctx->GetU64(0));
                            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                            // Register 5 is set to the stack pointer, so the later read at offset
                            // 0 through register 5 loads the saved begin pointer.
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
                            // Loop 1
                            while (true) {
                            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            break;
            }
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
            }
            }
                            // sub_003C0540 is called with the saved begin pointer only when that
                            // pointer is non-null. Register 16 is restored from the frame on both
                            // paths.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
            if (ctx->GetU64(4) == ctx->GetU64(0)) {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            } else {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
                            ctx->SetU64(31, 2110708);
                            sub_003C0540(ctx, ram);
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            }
                            // Restores registers 17 and 18 and the return address, pops 112 bytes
                            // and continues through OnReturn.
                            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
                            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
                            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
                            ctx->SetS32(29, ctx->GetS32(29) + 112);
                            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
