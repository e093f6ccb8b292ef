/*
 * Runs a series of small routines for a MIPS-style CPU. Each routine is a static method that reads
 * and writes registers through the CpuContext and reads and writes guest memory through Ps2Memory
 * on the shared ram buffer. Each method first calls RuntimeDispatcher.CheckEntry and leaves at
 * once if it returns true; otherwise it ends by passing register 31 to OnReturn. Arguments arrive
 * in registers 4 to 6, results leave in register 2, and register 29 serves as the stack pointer,
 * with saved registers stored in the frame before calls and reloaded after. Some routines share
 * state: the byte at 4849664+16292 is written by sub_00437C40 and read by sub_00437BE0, and object
 * offsets 48, 76 and 108 are set up by some methods and used by others.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
/// <summary>
/// Empty routine: after the entry check it only returns to the address held in register 31.
/// </summary>
public static unsafe void sub_004379C8(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x004379C8u, ctx, ram)) return;
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

public static unsafe void sub_004379D0(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x004379D0u, ctx, ram)) return;
    // Puts 1 in register 2, the result register, so callers see a return value of 1.
    ctx->SetS32(2, 1);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

public static unsafe void sub_004379D8(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x004379D8u, ctx, ram)) return;
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

public static unsafe void sub_004379E0(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x004379E0u, ctx, ram)) return;
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

public static unsafe void sub_004379E8(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x004379E8u, ctx, ram)) return;
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

public static unsafe void sub_004379F0(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x004379F0u, ctx, ram)) return;
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

public static unsafe void sub_004379F8(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x004379F8u, ctx, ram)) return;
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

public static unsafe void sub_00437A00(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00437A00u, ctx, ram)) return;
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

public static unsafe void sub_00437A08(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00437A08u, ctx, ram)) return;
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

public static unsafe void sub_00437A10(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00437A10u, ctx, ram)) return;
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

public static unsafe void sub_00437A18(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00437A18u, ctx, ram)) return;
    // Adding register 0 to itself yields zero, so this returns 0 in register 2.
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

public static unsafe void sub_00437A40(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00437A40u, ctx, ram)) return;
    // Raises the stack pointer by 32 and then runs the body of sub_00437A48 directly instead of
    // returning.
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    sub_00437A48(ctx, ram);
    return;
}

/// <summary>
/// Stores the constant 5242880+18360 into word +32 of the object in register 4, then calls
/// sub_003E2148 with register 4 unchanged, so that routine receives the same object.
/// </summary>
public static unsafe void sub_00437A48(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00437A48u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -16);
    ctx->SetS32(2, 5242880);
    // Saves the return address before it is overwritten for the nested call; it is reloaded from
    // the same slot once the call comes back.
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetS32(2, ctx->GetS32(2) + 18360);
    // Register 31 is set to the point after the call so the callee's OnReturn resumes at the
    // matching place.
    ctx->SetU64(31, 0x00437A64ul);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32, ctx->GetU32(2));
    sub_003E2148(ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 16);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

/// <summary>
/// Calls sub_00409778 on the object in register 4, stores the constant 5242880+17584 into word +76,
/// calls sub_0043A170 with the object address plus 108, and returns the object in register 2;
/// sub_00437C80 later reads the pointer at +76 to find its indirect call target.
/// </summary>
public static unsafe void sub_00437A70(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00437A70u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    // Register 16 holds the object across both calls, so its full 128-bit value is spilled first
    // and reloaded before returning.
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(31, 0x00437A84ul);
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    sub_00409778(ctx, ram);
    ctx->SetS32(3, 5242880);
    ctx->SetS32(4, ctx->GetS32(16) + 108);
    ctx->SetS32(3, ctx->GetS32(3) + 17584);
    ctx->SetU64(31, 0x00437A98ul);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76, ctx->GetU32(3));
    sub_0043A170(ctx, ram);
    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

/// <summary>
/// Takes the object in register 4 and a flags value in register 5, keeping them in registers 17 and
/// 16 across three calls; it writes the same +76 constant that sub_00437A70 writes.
/// </summary>
public static unsafe void sub_00437AB0(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00437AB0u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -48);
    ctx->SetS32(2, 5242880);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
    ctx->SetS32(2, ctx->GetS32(2) + 17584);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
    ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 76, ctx->GetU32(2));
    ctx->SetS32(4, ctx->GetS32(17) + 108);
    ctx->SetU64(31, 0x00437AE0ul);
    // sub_0043A188 receives the object address plus 108 and the value 2.
    ctx->SetS32(5, 2);
    sub_0043A188(ctx, ram);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetU64(31, 0x00437AECul);
    // sub_00409840 receives the object and zero.
    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    sub_00409840(ctx, ram);
    // Only bit 0 of the saved second argument decides whether sub_00412CE0 runs; for example, 3
    // runs it and 2 does not.
    ctx->SetU64(16, ctx->GetU64(16) & 1);
    bool isClear = ctx->GetU64(16) == ctx->GetU64(0);
    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
    if (!isClear)
    {
        // The first argument becomes 5832704-6384; the object was already placed in register 5
        // before the branch.
        ctx->SetS32(4, 5832704);
        ctx->SetU64(31, 0x00437B04ul);
        ctx->SetS32(4, ctx->GetS32(4) + -6384);
        sub_00412CE0(ctx, ram);
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 48);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

public static unsafe void sub_00437B18(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00437B18u, ctx, ram)) return;
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

public static unsafe void sub_00437B20(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00437B20u, ctx, ram)) return;
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

public static unsafe void sub_00437B28(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00437B28u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + 112);
    sub_00437B30(ctx, ram);
    return;
}

/// <summary>
/// Takes a value in register 4 and an object in register 5 and updates the object only when the
/// value differs from the one remembered at a global word.
/// </summary>
public static unsafe void sub_00437B30(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00437B30u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -48);
    ctx->SetS32(3, 5308416);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    // The constant 4294944440 wraps in 32-bit address arithmetic, so this reads the word 22856
    // bytes below 5308416, which holds the last differing value stored here.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944440u));
    ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    // When register 4 equals the stored word, nothing is written and no call is made.
    if (ctx->GetU64(16) != ctx->GetU64(2))
    {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294944440u, ctx->GetU32(16));
        ctx->SetS32(4, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 572, ctx->GetU32(16));
        ctx->SetS32(5, 5832704);
        // The halfword at 4849664+16294 is ORed with the halfword at +80 of the first argument to
        // form the word at +480 of the second; for example, 1 and 256 give 257.
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 16294));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 80));
        ctx->SetU64(3, ctx->GetU64(2) | ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 480, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 21116));
        // The zero test is taken before register 2 is reused for the masked value; when the word
        // at 5832704+21116 is nonzero, the mask 63071 clears bits 5, 7, 8 and 11 (values 32, 128,
        // 256 and 2048) of the +480 word.
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(3) & 63071);
        if (!isZero)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 480, ctx->GetU32(2));
        }
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 80));
        // Bit 3 (value 8) of the halfword at +80 selects an indirect call. The pointer at
        // second-arg+96 leads to a table whose signed halfword at +744 is added to the second
        // argument, and whose word at +748 is the call target. Register 5 carries first-arg+84.
        ctx->SetU64(2, ctx->GetU64(2) & 8);
        ctx->SetS32(5, ctx->GetS32(16) + 84);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 96));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 744));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 748));
            ctx->SetU64(31, 0x00437BA8ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        }
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
        // Because the compare is unsigned, only a leading byte of 0, 1 or 2 leads to sub_0042B010,
        // which is called with the first argument and then the object.
        ctx->SetU64(2, ctx->GetU64(2) < 3 ? 1UL : 0UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x00437BC0ul);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0042B010(ctx, ram);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 512));
        // Sets bit 3 (value 8) in the word at +512 of the object after all the calls above, on
        // every path where the stored value changed.
        ctx->SetU64(2, ctx->GetU64(2) | 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 512, ctx->GetU32(2));
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 48);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

public static unsafe void sub_00437BE0(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00437BE0u, ctx, ram)) return;
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 116));
    ctx->SetS32(2, -65536);
    // -65536 | 65511 forms a mask that keeps every bit of the word at +116 except bits 3 and 4
    // (values 8 and 16).
    ctx->SetU64(2, ctx->GetU64(2) | 65511);
    ctx->SetS32(5, 8);
    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
    ctx->SetS32(6, 80);
    ctx->SetS32(2, 96);
    ctx->SetS32(7, 327680);
    // Writes 8 to +480 and 80 to +484 before registers 5 and 6 are reused for other constants.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 480, ctx->GetU32(5));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 484, ctx->GetU32(6));
    ctx->SetS32(5, 4849664);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 116, ctx->GetU32(3));
    ctx->SetS32(6, 98);
    // Register 7 holds 327680 and register 2 holds 96; both are stored as 64-bit values, so the
    // upper halves of these slots are zero.
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 208, ctx->GetU64(7));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 144, ctx->GetU64(2));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 512));
    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 16292));
    // ORs in 9, setting bits 0 and 3 of the word at +512.
    ctx->SetU64(3, ctx->GetU64(3) | 9);
    ctx->SetU64(2, ctx->GetU64(2) << 32);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 512, ctx->GetU32(3));
    // The 64-bit word at +192 holds in its upper 32 bits the byte last written by sub_00437C40 at
    // 4849664+16292, and 98 in its lower 32 bits; for example, a byte of 127 gives 127 times 2^32
    // plus 98.
    ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 192, ctx->GetU64(2));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

public static unsafe void sub_00437C40(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00437C40u, ctx, ram)) return;
    ctx->SetS32(1, 1123942400);
    ctx->SetFpuBits(0, ctx->GetU32(1));
    // Scales the float argument in F12 by the constant loaded from its bit pattern in register 1,
    // then converts the result to a 32-bit integer with Ps2Float.CvtWS.
    ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[12]));
    ctx->SetS32(5, 4849664);
    ctx->SetS32(4, (int)ctx->GetFpuBits(0));
    // Clamps the integer into 0..127 before storing it as a byte at 4849664+16292. For example, 50
    // stores 50, 200 stores 127, and -5 takes the path below that stores register 0, which is
    // zero.
    if (ctx->GetS64(4) >= 0)
    {
        ctx->SetU64(3, ctx->GetS64(4) < 128 ? 1UL : 0UL);
        ctx->SetS32(2, 127);
        if (ctx->GetU64(3) != 0)
        {
            ctx->SetU64(2, ctx->GetU64(4));
        }
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 16292, (byte)ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 16292, (byte)ctx->GetU32(0));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

public static unsafe void sub_00437C80(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00437C80u, ctx, ram)) return;
    ctx->SetS32(2, 56);
    ctx->SetS32(29, ctx->GetS32(29) + -16);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    // LO and HI receive the low and high words of the product, as the multiply instruction leaves
    // them; only the low word, the index times 56, is used below.
    ctx->LO = (ulong)(int)((long)ctx->GetS32(6) * (long)ctx->GetS32(2));
    ctx->HI = (ulong)(int)(((long)ctx->GetS32(6) * (long)ctx->GetS32(2)) >> 32);
    ctx->SetS32(6, (int)((long)ctx->GetS32(6) * (long)ctx->GetS32(2)));
    ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
    // The entry address is the pointer at object+48 plus 56 times the index in register 6; for
    // example, index 3 gives an offset of 168.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 48));
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
    bool isSame = ctx->GetU64(2) == ctx->GetU64(5);
    // Register 31 is restored before the branch so the unchanged path can return directly; the
    // call path reloads it again because the indirect call overwrote it.
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    if (!isSame)
    {
        // Only when the entry's first word differs from register 5 is it replaced. The object is
        // then passed as the second argument to a call found through the pointer at object+76,
        // whose signed halfword at +32 adjusts the object address for the first argument and whose
        // word at +36 is the target.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
        ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 76));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
        ctx->SetU64(31, 0x00437CC4ul);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    }
    ctx->SetS32(29, ctx->GetS32(29) + 16);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

public static unsafe void sub_00437CD0(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00437CD0u, ctx, ram)) return;
    ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48));
    ctx->SetS32(5, 56);
    ctx->LO = (ulong)(int)((long)ctx->GetS32(7) * (long)ctx->GetS32(5));
    ctx->HI = (ulong)(int)(((long)ctx->GetS32(7) * (long)ctx->GetS32(5)) >> 32);
    // The entry offset is the index in register 5 times 56 within the table at object+48; the
    // index is kept in register 7 for the second table below.
    ctx->SetS32(5, (int)((long)ctx->GetS32(7) * (long)ctx->GetS32(5)));
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
    // The raw bits of F12 are stored unchanged at entry+16, whatever the flag tested below.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetFpuBits(12));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 48));
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 14));
    ctx->SetU64(2, ctx->GetU64(2) & 4);
    // Only when bit 2 (value 4) of the byte at entry+14 is set does the stored float get rescaled
    // and written into the second table.
    if (ctx->GetU64(2) != ctx->GetU64(0))
    {
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
        ctx->SetS32(1, 1124073472);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(3, (int)ctx->GetFpuBits(1));
        // Clamps into 0..255: 300 gives 255, 40 stays 40, and any negative value gives 0 through
        // the else branch.
        if (ctx->GetS64(3) >= 0)
        {
            ctx->SetU64(2, ctx->GetS64(3) < 256 ? 1UL : 0UL);
            ctx->SetS32(6, 255);
            if (ctx->GetU64(2) != 0)
            {
                ctx->SetU64(6, ctx->GetU64(3));
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetS64(3) < 256 ? 1UL : 0UL);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 108));
        // Packs the clamped value above a low nibble of 11 and writes it as a halfword at offset 2
        // of the 8-byte slot for the index, in the table pointed to by object+108. For example,
        // value 16 at index 2 writes 267 at table+18, and the largest result, 4091, fits in 16
        // bits.
        ctx->SetS32(3, (int)ctx->GetU32(6) << 4);
        ctx->SetS32(4, (int)ctx->GetU32(7) << 3);
        ctx->SetU64(3, ctx->GetU64(3) | 11);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 2, (ushort)ctx->GetU32(3));
    }
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

/// <summary>
/// Calls sub_0040B518 on the object in register 4, then sets two words to constants, clears a set
/// of fields, and returns the object in register 2.
/// </summary>
public static unsafe void sub_00437D58(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x00437D58u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(31, 0x00437D6Cul);
    // The object is kept in register 16 across sub_0040B518 because argument registers are not
    // saved across the call.
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    sub_0040B518(ctx, ram);
    // Writes the constant 5242880+13056 at +36 and the constant built from -1878196224 | 48879 at
    // +104. It then zeroes the words at +40, +44, +48, +56, +64, +68 and +100 and the 64-bit slots
    // at +72 and +80, leaving +52 and +60 unwritten.
    ctx->SetS32(3, 5242880);
    ctx->SetS32(4, -1878196224);
    ctx->SetS32(3, ctx->GetS32(3) + 13056);
    ctx->SetU64(4, ctx->GetU64(4) | 48879);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36, ctx->GetU32(3));
    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104, ctx->GetU32(4));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 68, ctx->GetU32(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100, ctx->GetU32(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 80, ctx->GetU64(0));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    return;
}

}
