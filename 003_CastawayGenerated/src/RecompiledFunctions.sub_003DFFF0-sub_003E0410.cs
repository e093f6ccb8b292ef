/*
 * Runs a set of small guest-CPU routines against a CpuContext register file and a guest RAM byte
 * array, addressing registers by number. Each entry first asks RuntimeDispatcher.CheckEntry
 * whether to run its body. Register 29 serves as the stack pointer, 31 holds the return address
 * handed to RuntimeDispatcher.OnReturn, 4 to 7 carry incoming arguments and 2 carries the result;
 * register 0 reads as zero, so adding it makes a plain copy. sub_003E0060 and sub_003E00D8 build a
 * four-word record on the stack and pass it, together with sub_003DFFF0's entry address, to
 * sub_003D6190; sub_003DFFF0 reads that same record layout through its third argument.
 * sub_003E0188 parses a signed decimal integer from a string, and sub_003E02A8 and sub_003E0330
 * pass a three-word record's pointers to sub_003BFF60 and then zero the record, as sub_003E0290
 * does without the calls.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a source pointer in register 4, a byte count in register 5 and a record in register 6
    /// whose words hold a destination at offset 0, a write position at offset 4 and a capacity at
    /// offset 8. The count is clipped to capacity minus position. The clipped bytes go to
    /// sub_00463750 at destination plus position when the destination is non-zero. The position
    /// always advances by the clipped count, and register 2 returns 1.
    /// </summary>
    public static void sub_003DFFF0(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry skips the whole body, including the call to OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x003DFFF0, ctx, ram))
            return;
        // Reserves a 48-byte frame so that registers 16 and 17 and the return address survive the
        // call to sub_00463750.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        // The source pointer is moved out of register 4 before register 4 is reloaded with the
        // destination word.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
        ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(5));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));
        // Unsigned test of capacity < position + count. For example, position 6, capacity 10 and
        // count 8 give 14 > 10, so register 16 keeps 10 - 6 = 4 instead of being replaced by the
        // count.
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(2) ? 1UL : 0UL);
        ctx->SetS32(16, ctx->GetS32(3) - ctx->GetS32(7));
        // Null test on the destination word. With a zero destination nothing is copied, but the
        // position still advances below.
        bool _v0_eq_zero_1 = ctx->GetU64(4) == ctx->GetU64(0);
        if (ctx->GetU64(2) == 0UL)
        {
            ctx->SetU64(16, ctx->GetU64(5));
        }

        if (!_v0_eq_zero_1)
        {
            // For the call, register 5 becomes the source, register 4 becomes destination plus
            // position and register 6 becomes the clipped count.
            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(7));
            ctx->SetU64(31, 4063288UL);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
        }
        // The position is read again from memory after the call, not kept in a register, and is
        // then advanced by the clipped count.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
        ctx->SetS32(2, 1);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetU32(3));
        // Saved registers and the return address are restored before OnReturn reads register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets up a bounded write into a caller buffer: register 4 is the buffer and register 5 its
    /// size, while registers 6 and 7 pass through untouched to sub_003D6190. The stack record is
    /// {buffer, 0, size, 0}, which is the layout sub_003DFFF0 reads. Register 4 for the call
    /// becomes 4063232 - 16 = 4063216, which is 0x003DFFF0, the entry address of sub_003DFFF0.
    /// </summary>
    public static void sub_003E0060(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0060, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, 4063232);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(4) + -16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU32(16));
        // Register 5 points at the stack record, so sub_003D6190 receives the record as its second
        // argument.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(17));
        ctx->SetU64(31, 4063384UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12U, ctx->GetU32(0));
        sub_003D6190(ctx, ram);
        // Register 2 now holds the result of sub_003D6190. It is kept in register 3 and copied
        // back to register 2 unchanged at the end.
        bool _v0_eq_zero_1 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        if (!_v0_eq_zero_1)
        {
            // A zero byte is written only for a non-null buffer and a non-negative result. It goes
            // at buffer + result when result < size, otherwise at buffer + size - 1; for example,
            // size 8 and result 12 put the zero at offset 7.
            bool v1_signed_lt_zero_2 = ctx->GetS64(3) < 0;
            // This comparison is unsigned, but negative results never reach the write that depends
            // on it.
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(17) ? 1UL : 0UL);
            if (!v1_signed_lt_zero_2)
            {
                bool v0_eq_zero_3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(3));
                if (!v0_eq_zero_3)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(16));
                    // Adding 4294967295 wraps the 32-bit address, so the byte lands at buffer +
                    // size - 1.
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 4294967295U, (byte)ctx->GetU32(0));
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Works like sub_003E0060, but the size is fixed instead of passed in. Incoming registers 5
    /// and 6 shift up to registers 6 and 7. The capacity becomes 2147418112 | 65535 = 2147483647,
    /// the largest positive 32-bit value.
    /// </summary>
    public static void sub_003E00D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E00D8, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
        ctx->SetS32(16, 2147418112);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(16) | 65535UL);
        ctx->SetS32(4, 4063232);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(4) + -16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8U, ctx->GetU32(16));
        ctx->SetU64(31, 4063516UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12U, ctx->GetU32(0));
        sub_003D6190(ctx, ram);
        bool _v0_eq_zero_1 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        if (!_v0_eq_zero_1)
        {
            bool v1_signed_lt_zero_2 = ctx->GetS64(3) < 0;
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(16) ? 1UL : 0UL);
            if (!v1_signed_lt_zero_2)
            {
                bool v0_eq_zero_3 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(3));
                if (!v0_eq_zero_3)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(0));
                }
                else
                {
                    // Here register 17 is the buffer and register 16 the size, the reverse of the
                    // roles in sub_003E0060.
                    ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(16));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 4294967295U, (byte)ctx->GetU32(0));
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets register 2 to zero and then continues into sub_003E0168 without returning itself.
    /// OnReturn is reached through that routine.
    /// </summary>
    public static void sub_003E0160(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0160, ctx, ram))
            return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003E0168(ctx, ram);
    }

    /// <summary>
    /// Calls sub_003D6B40 with register 4 passed through and register 5 forced to zero, and leaves
    /// that routine's register 2 as the result.
    /// </summary>
    public static void sub_003E0168(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0168, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4063608UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003D6B40(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Parses a signed decimal integer from the byte string at register 4 and returns it in
    /// register 2. Leading bytes 32, 9, 10, 13 and 12 (space, tab, line feed, carriage return, form
    /// feed) are skipped, and one '-' (45) sets register 10 to -1. Bytes 48 to 57 are then
    /// accumulated until the first other byte. For example, "  -42x" gives -42.
    /// </summary>
    public static void sub_003E0188(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0188, ctx, ram))
            return;
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(10, 1);
        ctx->SetS32(9, 32);
        ctx->SetS32(8, 9);
        ctx->SetS32(7, 10);
        ctx->SetS32(6, 13);
        ctx->SetS32(3, 12);
        do
        {
            // Bytes are sign-extended, so values above 127 become negative, match no whitespace
            // value, and end the skip.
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
                bool b_not_eq_3 = !(ctx->GetU64(2) == ctx->GetU64(3));
                // Register 2 ends as 1 for a whitespace byte and 0 otherwise; a 0 breaks the loop
                // with register 4 on the first non-whitespace byte.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!b_not_eq_3)
                {
                    ctx->SetS32(2, 1);
                }
            }
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetS32(4, ctx->GetS32(4) + 1);
        }
        while (true);
        ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, 45);
        bool b_not_eq_4 = !(ctx->GetU64(3) == ctx->GetU64(2));
        // The digit-range tests are signed: first below 48, then below 58.
        ctx->SetU64(2, ctx->GetS64(3) < 48 ? 1UL : 0UL);
        if (!b_not_eq_4)
        {
            ctx->SetS32(10, -1);
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
            ctx->SetU64(2, ctx->GetS64(3) < 48 ? 1UL : 0UL);
        }
        // If no digit follows the optional sign, register 5 stays 0 and the result is 0.
        bool b_not_eq_5 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetS64(3) < 58 ? 1UL : 0UL);
        if (!b_not_eq_5)
        {
            bool b_not_eq_6 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(6, 10);
            if (b_not_eq_6)
            {
                long tmp_from_69_to_89 = (long)ctx->GetS32(5) * (long)ctx->GetS32(6);
                // The product is also written to LO and HI, but only its low 32 bits feed the
                // value, so long inputs wrap.
                ctx->LO = (ulong)(int)tmp_from_69_to_89; ctx->HI = (ulong)(int)(tmp_from_69_to_89 >> 32);
                ctx->SetS32(2, (int)tmp_from_69_to_89);
                bool b_not_eq_11;
                do
                {
                    // Each pass computes value*10 - 48 + byte, so value 4 and byte 50 give 40 - 48
                    // + 50 = 42. It then reads the next byte and stops on any byte outside 48 to
                    // 57.
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(2, ctx->GetS32(2) + -48);
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    ctx->SetU64(2, ctx->GetS64(3) < 48 ? 1UL : 0UL);
                    bool b_not_eq_10 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetS64(3) < 58 ? 1UL : 0UL);
                    if (b_not_eq_10) break;
                    b_not_eq_11 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    long tmp_from_135_to_155 = (long)ctx->GetS32(5) * (long)ctx->GetS32(6);
                    ctx->LO = (ulong)(int)tmp_from_135_to_155; ctx->HI = (ulong)(int)(tmp_from_135_to_155 >> 32);
                    ctx->SetS32(2, (int)tmp_from_135_to_155);
                }
                while (b_not_eq_11);
            }
        }
        // Applies the sign by multiplying the value by 1 or -1.
        long tmp_from_1_to_21 = (long)ctx->GetS32(5) * (long)ctx->GetS32(10);
        ctx->LO = (ulong)(int)tmp_from_1_to_21; ctx->HI = (ulong)(int)(tmp_from_1_to_21 >> 32);
        ctx->SetS32(2, (int)tmp_from_1_to_21);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores 5242880 - 6912 = 5235968 at the fixed address 5439488 + 4496 = 5443984. It then calls
    /// sub_003E1DD8 with that address plus 4 and sub_003DF1B0 with the address itself, both with
    /// register 5 set to 2. Register 16 keeps the address across the first call, which is why it is
    /// saved in the frame.
    /// </summary>
    public static void sub_003E0248(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0248, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 5439488);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
        ctx->SetS32(3, 5242880);
        ctx->SetS32(16, ctx->GetS32(2) + 4496);
        ctx->SetS32(3, ctx->GetS32(3) + -6912);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(16) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4496U, ctx->GetU32(3));
        ctx->SetU64(31, 4063860UL);
        ctx->SetS32(5, 2);
        sub_003E1DD8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4063872UL);
        ctx->SetS32(5, 2);
        sub_003DF1B0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Zeroes the words at offsets 0, 8 and 4 of the record at register 4 and returns the same
    /// pointer in register 2. It needs no frame because it calls nothing.
    /// </summary>
    public static void sub_003E0290(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0290, ctx, ram))
            return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4U, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a record in register 4 and flags in register 5. It passes the record's offset-0 word
    /// to sub_003BFF60 as the second argument, with sub_003BD250's result as the first. It then
    /// zeroes offsets 0, 8 and 4, and calls sub_003C0480 on the record when flag bit 0 is set.
    /// </summary>
    public static void sub_003E02A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E02A8, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4U));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        // This loop only steps register 3 down from the offset-4 word minus one until it passes
        // -1, and it touches no memory.
        bool b_not_eq_14 = false;
        do
        {
            b_not_eq_14 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            if (!b_not_eq_14) break;
        }
        while (true);
        ctx->SetU64(31, 4063984UL);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 4063996UL);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // Flag bit 0 is tested before the zeroing but acted on after it, so sub_003C0480 receives
        // a record that is already cleared.
        ctx->SetU64(2, ctx->GetU64(18) & 1UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(0));
        bool _v0_eq_zero_1 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4U, ctx->GetU32(0));
        if (!_v0_eq_zero_1)
        {
            ctx->SetU64(31, 4064024UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Like sub_003E02A8, but it first walks the record's array: offset 0 points to 4-byte words
    /// and offset 4 holds their count. For each word it calls sub_003BD250 and passes that result
    /// with the word to sub_003BFF60. The array pointer then goes through the same pair of calls,
    /// and all three record words are zeroed. There is no flag argument.
    /// </summary>
    public static void sub_003E0330(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0330, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4U));
        ctx->SetS32(16, ctx->GetS32(16) + -1);
        // A count of zero makes register 16 equal -1, which skips the element loop.
        bool b_not_eq_15 = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0U));
        if (!b_not_eq_15)
        {
            ctx->SetS32(19, -1);
            // Register 16 counts down to the -1 held in register 19 while register 17 steps by 4.
            // For example, count 3 starts at 2 and runs passes that leave 1, 0 and -1, three in
            // all.
            do
            {
                ctx->SetU64(31, 4064112UL);
                ctx->SetS32(16, ctx->GetS32(16) + -1);
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0U));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 4064128UL);
                ctx->SetS32(17, ctx->GetS32(17) + 4);
                sub_003BFF60(ctx, ram);
            }
            while (!(ctx->GetU64(16) == ctx->GetU64(19)));
        }
        // Offsets 0 and 4 are read again from memory, because the loop consumed registers 16 and
        // 17.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4U));
        ctx->SetS32(2, -1);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0U));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        bool b_not_eq_16 = false;
        do
        {
            b_not_eq_16 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            if (!b_not_eq_16) break;
        }
        while (true);
        ctx->SetU64(31, 4064184UL);
        sub_003BD250(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4064196UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0U, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8U, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Forwards to sub_003D78C0 with registers 4 and 5 unchanged. Register 6 is set to the word at
    /// offset 4 of the record in register 4, and register 7 is set to 1.
    /// </summary>
    public static void sub_003E03F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E03F0, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(7, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
        ctx->SetU64(31, 4064260UL);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U));
        sub_003D78C0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Zeroes the word at offset 4 of the record in register 4 and continues into sub_003E0418
    /// without a frame or return of its own.
    /// </summary>
    public static void sub_003E0410(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E0410, ctx, ram))
            return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4U, ctx->GetU32(0));
        sub_003E0418(ctx, ram);
    }
}
