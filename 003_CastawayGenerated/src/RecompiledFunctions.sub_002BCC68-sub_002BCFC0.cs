/*
 * Each method carries out one MIPS routine over a shared CpuContext register file and the byte
 * array used as memory: it first calls RuntimeDispatcher.CheckEntry and stops if that returns
 * true, then works on registers by number, and ends by handing register 31 to
 * RuntimeDispatcher.OnReturn. Following the MIPS calling convention the code follows, arguments
 * arrive in registers 4 to 7 and results leave in register 2. Register 29 is the stack pointer and
 * register 31 the return address, and register 0 reads as zero, so "x + reg0" is a plain copy. The
 * first two methods get a block address from sub_00344028, clear its first element and pass the
 * block through a chain of helper calls. The next four read, update, clear or fill fields of a
 * record addressed by register 4, and the last four read a 12-byte descriptor and make an indirect
 * call through it.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
/// <summary>
/// Takes a pointer in register 4 and a second argument in register 5. Gets a block from
/// sub_00344028 with 32 as its argument, then calls sub_0047C808 with a constant address and the
/// second argument. On a zero result it marks offset 136 of the first argument and calls
/// sub_0047C954. It always finishes with sub_0047CA6C on the block and returns the block address in
/// register 2.
/// </summary>
public static unsafe void sub_002BCC68(CpuContext* ctx, byte* ram)
{
    // A true result from CheckEntry ends the method before any register or stack change.
    if (RuntimeDispatcher.CheckEntry(0x2BCC68, ctx, ram)) return;

    // Opens a 64-byte frame. Registers 16, 17 and 18 are saved as 128-bit values at offsets 48, 32
    // and 16, and the return address at offset 0. Each is restored from the same slot, so those
    // offsets must stay paired.
    ctx->SetS32(29, ctx->GetS32(29) + -64);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
    // Registers 4 and 5 are copied into 18 and 16 before any call, because the calls reuse the
    // argument registers.
    ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetS32(4, 32);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    // Register 31 is set to the address after the call before the call runs, as a jump-and-link
    // would. The argument line placed after it still runs before the callee, matching the slot
    // after a jump.
    ctx->SetU64(31, (uint)(0x2BCC8C));
    ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
    sub_00344028(ctx, ram);
    // The returned block address is kept in register 17, which survives the later calls and
    // becomes the return value.
    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
    // Register 4 is built in two steps, an upper part here and an added offset after the byte
    // store. It is only complete when sub_0047C808 runs, and the store between the two steps uses
    // register 17, not 4.
    ctx->SetS32(4, 5046272);
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(17), unchecked((byte)ctx->GetU32(0)));
    ctx->SetS32(4, ctx->GetS32(4) + -18224);
    ctx->SetU64(31, (uint)(0x2BCCA4));
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    sub_0047C808(ctx, ram);
    // The zero test is taken before register 2 is overwritten with 1. Swapping these two lines
    // would test the constant instead of the call result.
    bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetS32(2, 1);
    if (isZero)
    {
        // Here the 1 just placed in register 2 is written as a word at offset 136 of the first
        // argument. sub_0047C954 then gets the block and a second constant address built the same
        // two-step way.
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 136, ctx->GetU32(2));
        ctx->SetS32(5, ctx->GetS32(5) + -27072);
        ctx->SetU64(31, (uint)(0x2BCCC0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0047C954(ctx, ram);
    }

    // Runs on both paths.
    ctx->SetU64(31, (uint)(0x2BCCC8));
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    sub_0047CA6C(ctx, ram);
    // Restoring the saved registers afterwards leaves register 2, the returned block, untouched.
    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    // The frame is released only after every saved value has been read back from it.
    ctx->SetS32(29, ctx->GetS32(29) + 64);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Uses the same frame and argument handling as sub_002BCC68, but passes 8192 to sub_00344028 and
/// clears a 16-bit value at the block start. On a zero result from sub_0047C808 it gets a value
/// from sub_00261C50 using the word at offset 144 and hands it to sub_003DFCA0 with the block. It
/// then requests a second block sized from a call result and returns that second address.
/// </summary>
public static unsafe void sub_002BCCE8(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x2BCCE8, ctx, ram)) return;

    ctx->SetS32(29, ctx->GetS32(29) + -64);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
    ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetS32(4, 8192);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(31, (uint)(0x2BCD0C));
    ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
    sub_00344028(ctx, ram);
    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(4, 5046272);
    // Clears the first 16-bit value at the block address held in register 17 while register 4 is
    // still mid-way through being built.
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), unchecked((ushort)ctx->GetU32(0)));
    ctx->SetS32(4, ctx->GetS32(4) + -18064);
    ctx->SetU64(31, (uint)(0x2BCD24));
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    sub_0047C808(ctx, ram);
    // Unlike sub_002BCC68, nothing is written to register 2 before this test, so the test reads
    // the call result directly.
    if (ctx->GetU64(2) == ctx->GetU64(0))
    {
        ctx->SetU64(31, (uint)(0x2BCD34));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144));
        sub_00261C50(ctx, ram);
        ctx->SetU64(31, (uint)(0x2BCD40));
        // The result of sub_00261C50 becomes the second argument and the block the first.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
    }

    // Each of these four calls gets the block in register 4. Only the result of the last one, left
    // in register 2, is used afterwards.
    ctx->SetU64(31, (uint)(0x2BCD48));
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    sub_003DFC40(ctx, ram);
    ctx->SetU64(31, (uint)(0x2BCD50));
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    sub_002753B8(ctx, ram);
    ctx->SetU64(31, (uint)(0x2BCD58));
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    sub_003DFC40(ctx, ram);
    ctx->SetU64(31, (uint)(0x2BCD60));
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    sub_003DFC40(ctx, ram);
    // Turns that result n into (n + 1) shifted left by 1, so 10 gives 22, and passes it to
    // sub_00344028. The shift works on the low 32 bits, so the top bit is lost for values at or
    // above 2^31.
    ctx->SetS32(2, ctx->GetS32(2) + 1);
    ctx->SetU64(31, (uint)(0x2BCD6C));
    ctx->SetS32(4, unchecked((int)((uint)ctx->GetU32(2) << (int)(uint)1)));
    sub_00344028(ctx, ram);
    // Register 16 is reused for the new address because the second argument it held was last
    // needed by sub_0047C808. The new address is also the return value.
    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetU64(31, (uint)(0x2BCD7C));
    // The new address is the first argument here and the block the second, the reverse of the
    // earlier sub_003DFCA0 call.
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    sub_003DFCA0(ctx, ram);
    ctx->SetU64(31, (uint)(0x2BCD84));
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    // The first block is passed to sub_00344060 after its last other use.
    sub_00344060(ctx, ram);
    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 64);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Compares a constant held in F0 with the float at offset 160 of the record in register 4. When
/// the constant is smaller, it subtracts a second constant from the field and stores the result
/// back. Then, if the word at offset 140 is nonzero, the word at offset 152 is zero and the result
/// is below 0.0, it clears the word at offset 156. No frame is opened and no call is made.
/// </summary>
public static unsafe void sub_002BCDA8(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x2BCDA8, ctx, ram)) return;

    // Float constants are formed as raw bit patterns in register 1 and moved unchanged into F0.
    // The second constant is combined from an upper part and a 16-bit OR.
    ctx->SetS32(1, -1032847360);
    ctx->SetFpuBits(0, ctx->GetU32(1));
    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 160));
    // When this comparison is false, nothing is written.
    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
    if (ctx->Cop1Condition) {
    ctx->SetS32(1, 1023934464);
    ctx->SetU64(1, ctx->GetU64(1) | (ulong)(34953));
    ctx->SetFpuBits(0, ctx->GetU32(1));
    // The word at offset 140 is loaded ahead of the subtraction, and neither step depends on the
    // other.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 140));
    ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
    // The difference is stored before the flag words are checked, so it is kept whichever path
    // follows.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 160, ctx->GetFpuBits(1));
    if (ctx->GetU64(2) != ctx->GetU64(0)) {
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 152));
    if (ctx->GetU64(2) == ctx->GetU64(0)) {
    // All-zero bits in F0 are +0.0, so the test below asks whether the new value is negative.
    ctx->SetFpuBits(0, ctx->GetU32(0));
    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
    if (ctx->Cop1Condition) {
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 156, ctx->GetU32(0));
    }
    }
    }
    }

    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Returns in F0 the float at offset 160 of the record in register 4, the field sub_002BCDA8
/// updates.
/// </summary>
public static unsafe void sub_002BCE10(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x2BCE10, ctx, ram)) return;

    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 160));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Clears the words at offsets 0, 4 and 8 of the record in register 4 and returns the same address
/// in register 2.
/// </summary>
public static unsafe void sub_002BCE18(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x2BCE18, ctx, ram)) return;

    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Fills the words at offsets 0, 4 and 8 from registers 5, 6 and 7, leaving register 2 as it was.
/// </summary>
public static unsafe void sub_002BCE38(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x2BCE38, ctx, ram)) return;

    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(7));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(6));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Calls through a descriptor in register 4 made of signed halfwords at offsets 0, 2 and 4 and a
/// word at 8. For a negative index, the word at 4 is the direct target. The target gets the word at
/// 8 plus the summed adjustment in register 4, and its register 2 result comes back unchanged.
/// Register 5 passes through untouched because the working copy uses registers 6 to 8.
/// </summary>
public static unsafe void sub_002BCE58(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x2BCE58, ctx, ram)) return;

    // Opens a 32-byte frame with the return address at offset 16 and an 8-byte scratch copy at
    // offset 0.
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
    ctx->SetS32(7, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2)));
    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
    // For a non-negative index, the table address is read from the word at offset 8 plus the
    // signed halfword at offset 4.
    if (ctx->GetS64(7) >= 0)
    {
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4)));
        // The entry offset is the index times 8. With index 3 and table address B, the loads below
        // read bytes B+16 to B+23, the eight ending just before B + index*8.
        ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(7) << (int)(uint)3)));
        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        // Together the left and right loads read those 8 bytes whatever their alignment, and the
        // paired stores put them at stack offset 0.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        // The word at offset 4 of the copied entry is the call target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
    }
    else
    {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
    }

    // The adjustment starts from the descriptor's halfword at offset 0. For a non-negative index
    // the entry's first signed halfword is added, so 8 and -4 give 4.
    ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
    if (ctx->GetS64(7) >= 0)
    {
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    }
    else
    {
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    }

    // The target is captured before register 4 is replaced.
    ulong t0 = ctx->GetU64(3);
    ctx->SetU64(31, (uint)(0x2BCEC0));
    // Register 4 becomes the word at offset 8 plus the adjustment, computed in 32-bit signed
    // arithmetic.
    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
    { var ___tgt = (uint)t0; RuntimeDispatcher.CallIndirect(___tgt, ctx, ram); }
    // Only registers 31 and 29 are restored, so the callee's register 2 result is returned as is.
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Performs the same descriptor call as sub_002BCE58 with the working copy in registers 7 to 9, so
/// registers 5 and 6 reach the target unchanged.
/// </summary>
public static unsafe void sub_002BCED0(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x2BCED0, ctx, ram)) return;

    ctx->SetS32(29, ctx->GetS32(29) + -32);
    ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
    ctx->SetS32(8, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2)));
    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
    if (ctx->GetS64(8) >= 0)
    {
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4)));
        ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(8) << (int)(uint)3)));
        ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
    }
    else
    {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
    }

    ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7))));
    if (ctx->GetS64(8) >= 0)
    {
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    }
    else
    {
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    }

    // As in sub_002BCE58, register 3 is captured before register 4 is rewritten.
    ulong t0 = ctx->GetU64(3);
    ctx->SetU64(31, (uint)(0x2BCF38));
    ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(2));
    { var ___tgt = (uint)t0; RuntimeDispatcher.CallIndirect(___tgt, ctx, ram); }
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Uses the same steps and registers as sub_002BCE58; only the value placed in register 31 differs,
/// and register 5 again reaches the target.
/// </summary>
public static unsafe void sub_002BCF48(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x2BCF48, ctx, ram)) return;

    ctx->SetS32(29, ctx->GetS32(29) + -32);
    ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
    ctx->SetS32(7, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2)));
    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
    if (ctx->GetS64(7) >= 0)
    {
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4)));
        ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(7) << (int)(uint)3)));
        ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
    }
    else
    {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
    }

    ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
    if (ctx->GetS64(7) >= 0)
    {
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    }
    else
    {
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    }

    ulong t0 = ctx->GetU64(3);
    ctx->SetU64(31, (uint)(0x2BCFB0));
    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
    { var ___tgt = (uint)t0; RuntimeDispatcher.CallIndirect(___tgt, ctx, ram); }
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}

/// <summary>
/// Performs the same descriptor call with the working copy in registers 5 to 7, so none of
/// registers 5 to 7 keeps its incoming value when the target runs.
/// </summary>
public static unsafe void sub_002BCFC0(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x2BCFC0, ctx, ram)) return;

    ctx->SetS32(29, ctx->GetS32(29) + -32);
    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
    ctx->SetS32(6, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2)));
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
    if (ctx->GetS64(6) >= 0)
    {
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4)));
        ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(6) << (int)(uint)3)));
        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
    }
    else
    {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
    }

    ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
    if (ctx->GetS64(6) >= 0)
    {
        ctx->SetS32(2, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    }
    else
    {
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    }

    // The target is captured before register 4 is rewritten for the call.
    ulong t0 = ctx->GetU64(3);
    ctx->SetU64(31, (uint)(0x2BD028));
    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
    { var ___tgt = (uint)t0; RuntimeDispatcher.CallIndirect(___tgt, ctx, ram); }
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
