/*
 * Emulated PS2 routines. Three of them spill their variable integer arguments and some FPU
 * register bits into a block on the stack, and set up an output descriptor. They pass both, with a
 * caller pointer, to sub_003D6190, then write a zero byte into the output at the count it returns.
 * The fourth parses optional whitespace, a minus sign, digits and an optional fraction from a byte
 * string into a float. Every method first lets RuntimeDispatcher.CheckEntry skip its body, and
 * ends by passing the return address in register 31 to RuntimeDispatcher.OnReturn. The three
 * wrappers differ only in where output goes: a 512-byte area in their own frame, a caller buffer
 * limited to 0x7FFFFFFF, or a caller buffer with a caller size.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

/// <summary>
/// Generated PS2 functions.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>Entry: 0x003D68C0, Exit: 0x003D6990</summary>
    public static void sub_003D68C0(CpuContext* ctx, byte* ram)
    {
        // The argument 4024512 is the entry address 0x3D68C0 from the summary; when CheckEntry
        // returns true, none of the body runs.
        if (RuntimeDispatcher.CheckEntry(4024512u, ctx, ram))
        {
            return;
        }
        // Opens a 720-byte frame; register 29 is the stack pointer and every offset below is
        // relative to it, so this must stay paired with the add of 720 before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -720);
        // Keeps the first argument in register 13 because register 4 is reused for the call;
        // adding register 0, the MIPS zero register, makes this a plain copy.
        ctx->SetU64(13, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 12 points at sp+512, the start of the argument block passed later as the fourth
        // argument.
        ctx->SetS32(12, ctx->GetS32(29) + 512);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 576u, ctx->GetU64(31));
        // Spills argument registers 5 through 11 to sp+664..712 in order, so they sit contiguously
        // like stack-passed variable arguments.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 664u, ctx->GetU64(5));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 672u, ctx->GetU64(6));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 680u, ctx->GetU64(7));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 688u, ctx->GetU64(8));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 696u, ctx->GetU64(9));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 704u, ctx->GetU64(10));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 712u, ctx->GetU64(11));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 648u, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 652u, ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 656u, ctx->GetFpuBits(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 660u, ctx->GetFpuBits(18));
        ctx->SetS32(3, 7);
        ctx->SetS32(2, ctx->GetS32(29) + 664);
        // The block's first word is the address sp+664 of the spilled integer arguments.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 512u, ctx->GetU32(2));
        // Block offsets 4..32 receive the raw bits of FPU registers 19 down to 12, in descending
        // register order.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 4u, ctx->GetFpuBits(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 8u, ctx->GetFpuBits(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 12u, ctx->GetFpuBits(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 16u, ctx->GetFpuBits(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 20u, ctx->GetFpuBits(15));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 24u, ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 28u, ctx->GetFpuBits(13));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 32u, ctx->GetFpuBits(12));
        // Block offset 36 receives the constant 7 held in register 3.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 36u, ctx->GetU32(3));
        ctx->SetS32(2, 512);
        ctx->SetS32(5, ctx->GetS32(29) + 560);
        // Descriptor at sp+560: word 0 is the frame base sp, so the frame's first 512 bytes are
        // the output area, word 4 is zero, word 8 is the limit 512 and word 12 is zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 560u, ctx->GetU32(29));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 564u, ctx->GetU32(0));
        // Register 4 gets the fixed value 4063232 - 16 as the first argument to sub_003D6190; the
        // other two wrappers pass the same value.
        ctx->SetS32(4, 4063232);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(2));
        ctx->SetS32(4, ctx->GetS32(4) + -16);
        // Arguments to sub_003D6190: register 5 is the descriptor, register 6 the caller's first
        // argument, register 7 the argument block.
        ctx->SetU64(6, ctx->GetU64(13) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(12) + ctx->GetU64(0));
        // The return address 4024664 lies inside this method's range, just after the call.
        ctx->SetU64(31, 4024664ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 572u, ctx->GetU32(0));
        sub_003D6190(ctx, ram);
        // sub_003D6190 leaves its result in register 2; a negative result skips the terminator
        // entirely.
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        bool isNegative = ctx->GetS64(3) < 0L;
        // An unsigned compare made before the sign test, but used only when the result is
        // non-negative.
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 512ul ? 1 : 0));
        if (!isNegative)
        {
            bool isTooLong = ctx->GetU64(2) == ctx->GetU64(0);
            // Example: result 20 writes a zero byte at sp+20; result 600 does not fit, so the zero
            // goes into the last byte, sp+511.
            ctx->SetS32(2, ctx->GetS32(29) + (int)ctx->GetS32(3));
            if (!isTooLong)
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(0));
            }
            else
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 511u, (byte)ctx->GetU32(0));
            }
        }
        // Restores the return address, returns the count in register 2 unchanged even when output
        // was cut at 511 bytes, then closes the frame.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 576u));
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + 720);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Entry: 0x003D6990, Exit: 0x003D6A70</summary>
    public static void sub_003D6990(CpuContext* ctx, byte* ram)
    {
        // The argument 4024720 is this method's entry address 0x3D6990.
        if (RuntimeDispatcher.CheckEntry(4024720u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        // Register 3 holds the second argument across setup because register 5 is reused for the
        // descriptor.
        ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
        // The full 128-bit registers 17 and 16 are saved at sp+80 and sp+96 because both carry
        // values across the call and are restored at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Register 17 keeps the destination buffer, the first argument, so it survives the call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // Spills argument registers 6 through 11 to sp+176..216; the first two arguments are
        // consumed directly and not spilled.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(6));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 184u, ctx->GetU64(7));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU64(8));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetU64(9));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU64(10));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 216u, ctx->GetU64(11));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 172u, ctx->GetFpuBits(18));
        ctx->SetS32(2, ctx->GetS32(29) + 176);
        // The argument block at sp+0 has the same layout as in sub_003D68C0: a pointer to the
        // spilled arguments, FPU bits 19..12 and the count 7 at offset 36.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(15));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(13));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(12));
        ctx->SetS32(2, 7);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
        // Register 16 becomes 0x7FFF0000 | 0xFFFF = 0x7FFFFFFF, the largest positive 32-bit int,
        // used both as the descriptor limit and in the terminator check.
        ctx->SetS32(16, 2147418112);
        ctx->SetS32(5, ctx->GetS32(29) + 48);
        // Descriptor at sp+48: the buffer, zero, the limit at sp+56, and zero at sp+60.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
        ctx->SetU64(16, ctx->GetU64(16) | 65535ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(16));
        ctx->SetS32(4, 4063232);
        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + -16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(0));
        // Register 7 is sp, the argument block.
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 4024880ul);
        sub_003D6190(ctx, ram);
        // With a null buffer no terminator is written, but the result is still returned.
        bool isNullBuffer = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        if (!isNullBuffer)
        {
            bool isNegative = ctx->GetS64(3) < 0L;
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(16) ? 1 : 0));
            if (!isNegative)
            {
                bool isTooLong = ctx->GetU64(2) == ctx->GetU64(0);
                // Example: result 12 writes a zero at buffer+12; a result at or above the limit
                // writes it at buffer + 0x7FFFFFFF - 1, since adding uint.MaxValue wraps to minus
                // one.
                ctx->SetS32(2, ctx->GetS32(17) + (int)ctx->GetS32(3));
                if (!isTooLong)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(2, ctx->GetS32(17) + (int)ctx->GetS32(16));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + uint.MaxValue, (byte)ctx->GetU32(0));
                }
            }
        }
        // Restores registers 16, 17 and 31; register 2 carries the result back.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Entry: 0x003D6A70, Exit: 0x003D6B40</summary>
    public static void sub_003D6A70(CpuContext* ctx, byte* ram)
    {
        // The argument 4024944 is this method's entry address 0x3D6A70.
        if (RuntimeDispatcher.CheckEntry(4024944u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Registers 16 and 17 keep the buffer and size across the call; the third argument stays
        // in register 6 and goes straight to sub_003D6190.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // Only registers 7 through 11 are spilled, to sp+184..216, because three arguments are
        // fixed.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 184u, ctx->GetU64(7));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU64(8));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetU64(9));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU64(10));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 216u, ctx->GetU64(11));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 172u, ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetFpuBits(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180u, ctx->GetFpuBits(18));
        ctx->SetS32(2, ctx->GetS32(29) + 184);
        // The argument block at sp+0 starts with the address sp+184 of the spilled arguments.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetFpuBits(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(15));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28u, ctx->GetFpuBits(13));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(12));
        ctx->SetS32(2, 7);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
        // Descriptor at sp+48: the buffer, zero, the caller's size at sp+56, and zero at sp+60.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(16));
        ctx->SetS32(4, 4063232);
        ctx->SetS32(4, ctx->GetS32(4) + -16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(29) + 48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(17));
        ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 4025088ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(0));
        sub_003D6190(ctx, ram);
        bool isNullBuffer = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        if (!isNullBuffer)
        {
            bool isNegative = ctx->GetS64(3) < 0L;
            // Unsigned comparison of the result with the caller's size.
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(17) ? 1 : 0));
            if (!isNegative)
            {
                bool isTooLong = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(16) + (int)ctx->GetS32(3));
                if (!isTooLong)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(0));
                }
                else
                {
                    // Example: size 16 and result 40 puts the zero at buffer[15]; result 9 puts it
                    // at buffer[9].
                    ctx->SetS32(2, ctx->GetS32(16) + (int)ctx->GetS32(17));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + uint.MaxValue, (byte)ctx->GetU32(0));
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>Entry: 0x003D6B40</summary>
    public static void sub_003D6B40(CpuContext* ctx, byte* ram)
    {
        // The argument 4025152 is this method's entry address 0x3D6B40.
        if (RuntimeDispatcher.CheckEntry(4025152u, ctx, ram))
        {
            return;
        }
        // FPU register 1 accumulates the value from zero; FPU register 4 is the sign factor,
        // starting at 1.0 (IEEE bits 0x3F800000).
        ctx->SetFpuBits(1, ctx->GetU32(0));
        // Registers 9, 8, 7, 6 and 3 hold the codes of space, tab, line feed, carriage return and
        // form feed, which the loop skips.
        ctx->SetS32(9, 32);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->SetS32(8, 9);
        ctx->SetS32(7, 10);
        ctx->SetS32(6, 13);
        ctx->SetS32(3, 12);
        do
        {
            // Characters are read as signed bytes, so bytes above 127 become negative and compare
            // below '0'.
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
            if (ctx->GetU64(2) == ctx->GetU64(9))
            {
                ctx->SetS32(2, 1);
            }
            else if (ctx->GetU64(2) == ctx->GetU64(8))
            {
                ctx->SetS32(2, 1);
            }
            else if (ctx->GetU64(2) == ctx->GetU64(7))
            {
                ctx->SetS32(2, 1);
            }
            else if (ctx->GetU64(2) == ctx->GetU64(6))
            {
                ctx->SetS32(2, 1);
            }
            else
            {
                bool isNotFormFeed = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!isNotFormFeed)
                {
                    ctx->SetS32(2, 1);
                }
            }
            // A non-matching character ends the loop with register 4 pointing at it.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(4, ctx->GetS32(4) + 1);
        } while (true);
        // Only '-' (45) changes the sign; any other character, '+' included, is left in place for
        // the digit tests.
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, 45);
        bool isNotMinus = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 48L) ? 1 : 0));
        if (!isNotMinus)
        {
            // The sign factor becomes -1.0 (bits 0xBF800000) and is applied only in the final
            // multiply.
            ctx->SetS32(1, -1082130432);
            ctx->SetFpuBits(4, ctx->GetU32(1));
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 48L) ? 1 : 0));
        }
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // With no leading digit the integer part contributes nothing.
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
        }
        else
        {
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 58L) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
            }
            else
            {
                // FPU register 2 becomes 10.0 (bits 0x41200000).
                ctx->SetS32(1, 1092616192);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(2, ctx->GetS32(3) + -48);
                bool endedBelowDigits = false;
                bool isDigit;
                do
                {
                    // Accumulates as value*10 + digit; for "42": 0*10+4 = 4, then 4*10+2 = 42.
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                    ctx->SetFpuBits(0, ctx->GetU32(2));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    // The next character is read before the add, so the loop test looks ahead;
                    // endedBelowDigits records that register 3 already holds it.
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 48L) ? 1 : 0));
                    bool isBelowDigits = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                    if (isBelowDigits)
                    {
                        endedBelowDigits = true;
                        break;
                    }
                    ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 58L) ? 1 : 0));
                    isDigit = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(3) + -48);
                } while (isDigit);
                if (!endedBelowDigits)
                {
                    // On the above-'9' exit the same byte is read again, so register 3 ends the
                    // same on either path.
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                }
            }
        }
        ctx->SetS32(2, 46);
        // Only '.' (46) starts a fraction; otherwise the pointer stays on the current character.
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            // Bits 0x3DCC0000 | 0xCCCD = 0x3DCCCCCD, the nearest float to 0.1; FPU register 3
            // keeps it as the per-digit factor.
            ctx->SetS32(1, 1036779520);
            ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 48L) ? 1 : 0));
            bool isBelowDigits = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 58L) ? 1 : 0));
            if (!isBelowDigits)
            {
                bool isAboveDigits = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(3) + -48);
                if (!isAboveDigits)
                {
                    ctx->SetFpuBits(3, ctx->GetFpuBits(2));
                    bool isDigit;
                    do
                    {
                        // Each fractional digit d adds d times the current place value, which then
                        // shrinks tenfold: "42.5" adds 5*0.1; "0.25" adds 0.2, then 5*0.01.
                        ctx->SetS32(4, ctx->GetS32(4) + 1);
                        ctx->SetFpuBits(0, ctx->GetU32(2));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 48L) ? 1 : 0));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
                        bool nextBelowDigits = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                        if (nextBelowDigits)
                        {
                            break;
                        }
                        ctx->SetU64(2, (ulong)((ctx->GetS64(3) < 58L) ? 1 : 0));
                        isDigit = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, ctx->GetS32(3) + -48);
                    } while (isDigit);
                }
            }
        }
        // When register 5 is non-zero, the address of the first unconsumed character is stored
        // there; for "  -3.5x" that is the address of 'x'.
        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(4));
        }
        // The result goes to FPU register 0 as the accumulated value times the sign factor; an
        // exponent such as 'e' ends parsing like any other non-digit.
        ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[4]);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
