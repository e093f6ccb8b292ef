/*
 * Routines that work on a CPU register context and a memory image, using register 29 as a stack
 * pointer, register 31 as the return address, registers 4 to 6 as inputs and register 2 as the
 * result. Most of them read or update fields in a block based at 0x4A0000. These fields include a
 * word at +18780 that three routines set to 42, 79 or 75 while it still holds -1, and a counter at
 * +18776 that indexes a 16-bit list at 0x5A9A40. There are also a wrapping byte counter, a 32-bit
 * counter that skips -1, a 48-entry byte table, a word array and fixed words copied into a
 * caller's buffer. Before each outgoing call, register 31 is set to the address after it, and
 * routines with a stack frame save r31 and r16 (and r17) and restore them before returning through
 * RuntimeDispatcher.OnReturn. Three short entry points raise register 29 and fall straight into
 * another routine.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0046A928(CpuContext* ctx, byte* ram)
    {
        // If RuntimeDispatcher.CheckEntry returns true for this address, the body is skipped
        // entirely; every routine here starts with the same check.
        if (RuntimeDispatcher.CheckEntry(0x0046A928u, ctx, ram)) return;
        // Opens a 32-byte frame: the 128-bit r16 is saved at r29+16 and r31 at r29+0, and both are
        // reloaded from the same slots before r29 is raised back by 32.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x0046A93Cu);
        // r16 holds 0x4A0000 across the calls below and addresses the word at +18780.
        ctx->SetS32(16, 4849664);
        sub_0046B210(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 18780)));
        ctx->SetS32(2, -1);
        ctx->SetS32(4, 5242880);
        // Both sides are sign-extended 32-bit values, so a stored 0xFFFFFFFF matches the -1 in r2.
        // If the word is not -1 it is left as is, and sub_00484B68 is called with r4 at
        // 0x500000+26664, +26704 and +26744; the second call also gets the current word in r5.
        if (ctx->GetU64(3) != ctx->GetU64(2))
        {
            ctx->SetU64(31, 0x0046A954u);
            ctx->SetS32(4, ctx->GetS32(4) + 26664);
            sub_00484B68(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 18780)));
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x0046A964u);
            ctx->SetS32(4, ctx->GetS32(4) + 26704);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x0046A970u);
            ctx->SetS32(4, ctx->GetS32(4) + 26744);
            sub_00484B68(ctx, ram);
            // r2 is set to 0x4A0000 on both paths so the halfword read below uses the same base.
            ctx->SetS32(2, 4849664);
        }
        else
        {
            // The word at +18780 still holds -1, so it becomes 42 and the counter at +18776 is
            // reset to 0.
            ctx->SetS32(3, 4849664);
            ctx->SetS32(2, 42);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 18780), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 18776), ctx->GetU32(0));
            ctx->SetS32(2, 4849664);
        }
        ctx->SetS32(3, 1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 18072)));
        ctx->SetS32(5, 4849664);
        // If the signed halfword at 0x4A0000+18072 equals 1, nothing is appended; sub_00484B68 is
        // called with r4 at 0x500000+27080 and then +27104.
        if (ctx->GetU64(4) == ctx->GetU64(3))
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x0046A9A8u);
            ctx->SetS32(4, ctx->GetS32(4) + 27080);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x0046A9B4u);
            ctx->SetS32(4, ctx->GetS32(4) + 27104);
            sub_00484B68(ctx, ram);
        }
        else
        {
            // Appends the halfword 6 to the 16-bit list at 0x5B0000-26048 = 0x5A9A40, using the
            // word at 0x4A0000+18776 as the index and then incrementing it. Example: a count of 3
            // stores 6 at 0x5A9A46 and leaves the count at 4.
            ctx->SetS32(2, 5963776);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 18776)));
            ctx->SetS32(2, ctx->GetS32(2) + -26048);
            ctx->SetS32(3, (int)ctx->GetU32(4) << 1);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(2, 6);
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(3) + 0), (ushort)(ctx->GetU32(2) & 0xFFFFu));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 18776), ctx->GetU32(4));
        }
        ctx->SetU64(31, 0x0046A9E8u);
        sub_004648D8(ctx, ram);
        ctx->SetU64(31, 0x0046A9F0u);
        sub_0046B248(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0046AA00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046AA00u, ctx, ram)) return;
        // Valid indexes are 0 to 47; the unsigned 64-bit compare also sends negative inputs to the
        // -2 result.
        ctx->SetU64(2, ctx->GetU64(4) < 48 ? 1u : 0u);
        ctx->SetS32(3, 4849664);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(5, -1);
            ctx->SetS32(3, ctx->GetS32(3) + 18136);
            ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
            // The byte is zero-extended, and a stored 0xFF is returned as -1. For example, a0 = 5
            // reads 0x4A46DD.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + 0)));
            // r4 is overwritten by the xor, so the caller's index is not kept.
            ctx->SetU64(4, ctx->GetU64(2) ^ 255);
            if (ctx->GetU64(4) == 0) ctx->SetU64(2, ctx->GetU64(5));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // An out-of-range index returns -2, which is distinct from the -1 returned for a 0xFF
        // entry.
        ctx->SetS32(2, -2);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0046AA30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046AA30u, ctx, ram)) return;
        // Raises r29 by 32 and continues into sub_0046AA38, which lowers it by 48, so that frame
        // ends 16 bytes below this entry's r29.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_0046AA38(ctx, ram);
    }

    public static unsafe void sub_0046AA38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046AA38u, ctx, ram)) return;
        // The 48-byte frame holds r16 at +32, r17 at +16 and r31 at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        // r16 becomes the destination record (from r5) and r17 the index (from r6); r6 is then
        // reused as the address of a word table at source+24.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(4) + 24);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0), ctx->GetU32(3));
        // Source offset 4 is used twice: its byte goes to dest+4 zero-extended, and the whole word
        // shifted right logically by 8 goes to dest+28 and stays in r7 for the later compare.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
        ctx->SetS32(7, (int)ctx->GetU32(3) >>> 8);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28), ctx->GetU32(7));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 8), ctx->GetU32(3));
        // Bounds test: the index must be below the word at source+8, compared as unsigned 64-bit
        // values.
        ctx->SetU64(3, ctx->GetU64(17) < ctx->GetU64(3) ? 1u : 0u);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 24), ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 16)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16), ctx->GetU32(5));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 20), ctx->GetU32(2));
        // Index out of range: the fixed fields are already copied, but dest+12 is not written.
        // sub_00484B68 is called with r4 at 0x500000+29016, then at +29048 with the bound in r5,
        // then at +29080 with the index in r5, and -1 is returned.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x0046AAA4u);
            ctx->SetS32(4, ctx->GetS32(4) + 29016);
            sub_00484B68(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x0046AAB4u);
            ctx->SetS32(4, ctx->GetS32(4) + 29048);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0046AAC4u);
            ctx->SetS32(4, ctx->GetS32(4) + 29080);
            sub_00484B68(ctx, ram);
            ctx->SetS32(2, -1);
        }
        else
        {
            // dest+28 becomes the larger of (word at source+4 >>> 8) and (word at source+16 >>>
            // 1). Example: 0x1200 at +4 gives 18 and 100 at +16 gives 50, so 50 is stored.
            ctx->SetS32(3, (int)ctx->GetU32(5) >>> 1);
            ctx->SetU64(2, ctx->GetU64(7) < ctx->GetU64(3) ? 1u : 0u);
            if (ctx->GetU64(2) != ctx->GetU64(0)) Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 28), ctx->GetU32(3));
            // dest+12 receives the word at source+24+index*4, and r2 is 0 on success. Example:
            // index 2 reads source+32.
            ctx->SetS32(4, (int)ctx->GetU32(17) << 2);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 12), ctx->GetU32(3));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0046AB08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046AB08u, ctx, ram)) return;
        // Raises r29 by 48 and continues into sub_0046AB10, which lowers it by 32.
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_0046AB10(ctx, ram);
    }

    public static unsafe void sub_0046AB10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046AB10u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        ctx->SetS32(16, 4849664);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        // The word at 0x4A0000+18844 gates the work: if it is zero, the routine returns 0 without
        // calling anything.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 18844)));
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5963776);
        bool succeeded = false;
        if (!isEmpty)
        {
            ctx->SetU64(31, 0x0046AB34u);
            // The offset 4294949256 wraps in 32-bit arithmetic to -18040, so r4 gets the word at
            // 0x5B0000-18040 = 0x5AB988 as the argument for sub_00482900.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294949256)));
            sub_00482900(ctx, ram);
            // A non-negative 64-bit result from sub_00482900 makes the routine return 1. A
            // negative one clears the word at +18844, so later calls return 0 at once, and this
            // call also returns 0.
            succeeded = ctx->GetS64(2) >= 0;
            ctx->SetS32(2, 1);
            if (!succeeded) Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 18844), ctx->GetU32(0));
        }
        if (!succeeded) ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0046AB58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046AB58u, ctx, ram)) return;
        ctx->SetS32(3, 4849664);
        // Increments the byte at 0x4A0000+18808, wrapping 255 to 0, and returns the value it held
        // before the increment.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(3) + 18808)));
        ctx->SetS32(4, ctx->GetS32(2) + 1);
        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(3) + 18808), (byte)(ctx->GetU32(4) & 0xFFu));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0046AB70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046AB70u, ctx, ram)) return;
        ctx->SetS32(4, 4849664);
        // r2 becomes -1: 0xFFFF0000 is sign-extended, then OR 0xFFFF fills the low half.
        ctx->SetS32(2, -65536);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 18804)));
        ctx->SetU64(2, ctx->GetU64(2) | 65535);
        // Post-increment of the word at +18804 that never stores -1: when the old value + 1 is
        // 0xFFFFFFFF, 0 is written instead, and the old value is returned in r2. Example: old
        // 0xFFFFFFFE writes 0 and returns 0xFFFFFFFE.
        ctx->SetS32(3, ctx->GetS32(5) + 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 18804), ctx->GetU32(3));
        if (ctx->GetU64(3) == ctx->GetU64(2)) Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 18804), ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0046AB98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046AB98u, ctx, ram)) return;
        ctx->SetS32(2, 4849664);
        // Copies the words at 0x4A0000+18004, +18008, +18012 and +18016 into the buffer at r4, at
        // offsets 0, 4, 8 and 12.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 18004)));
        ctx->SetS32(3, 4849664);
        ctx->SetS32(5, 4849664);
        ctx->SetS32(9, 4849664);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 18016)));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 18008)));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 18012)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 12), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8), ctx->GetU32(8));
        // The result is the single byte at +18016, zero-extended, read from the same address as
        // the word stored at r4+12.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(9) + 18016)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0046ABF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046ABF8u, ctx, ram)) return;
        // Same sequence as sub_0046A928 without the halfword append: sub_0046B210, the -1 check on
        // the word at 0x4A0000+18780, then sub_004648D8 and sub_0046B248.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x0046AC0Cu);
        ctx->SetS32(16, 4849664);
        sub_0046B210(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 18780)));
        ctx->SetS32(2, -1);
        ctx->SetS32(4, 5242880);
        if (ctx->GetU64(3) != ctx->GetU64(2))
        {
            ctx->SetU64(31, 0x0046AC24u);
            ctx->SetS32(4, ctx->GetS32(4) + 26664);
            sub_00484B68(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 18780)));
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x0046AC34u);
            ctx->SetS32(4, ctx->GetS32(4) + 26704);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x0046AC40u);
            ctx->SetS32(4, ctx->GetS32(4) + 26744);
            sub_00484B68(ctx, ram);
        }
        else
        {
            // Here the -1 word becomes 79 and the counter at +18776 is reset to 0.
            ctx->SetS32(3, 4849664);
            ctx->SetS32(2, 79);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 18780), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 18776), ctx->GetU32(0));
        }
        ctx->SetU64(31, 0x0046AC60u);
        sub_004648D8(ctx, ram);
        ctx->SetU64(31, 0x0046AC68u);
        sub_0046B248(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0046AC78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046AC78u, ctx, ram)) return;
        // Same as sub_0046ABF8, except that the -1 word at +18780 becomes 75.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 0x0046AC8Cu);
        ctx->SetS32(16, 4849664);
        sub_0046B210(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 18780)));
        ctx->SetS32(2, -1);
        ctx->SetS32(4, 5242880);
        if (ctx->GetU64(3) != ctx->GetU64(2))
        {
            ctx->SetU64(31, 0x0046ACA4u);
            ctx->SetS32(4, ctx->GetS32(4) + 26664);
            sub_00484B68(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 18780)));
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x0046ACB4u);
            ctx->SetS32(4, ctx->GetS32(4) + 26704);
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, 5242880);
            ctx->SetU64(31, 0x0046ACC0u);
            ctx->SetS32(4, ctx->GetS32(4) + 26744);
            sub_00484B68(ctx, ram);
        }
        else
        {
            ctx->SetS32(3, 4849664);
            ctx->SetS32(2, 75);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 18780), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 18776), ctx->GetU32(0));
        }
        ctx->SetU64(31, 0x0046ACE0u);
        sub_004648D8(ctx, ram);
        ctx->SetU64(31, 0x0046ACE8u);
        sub_0046B248(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0046ACF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046ACF8u, ctx, ram)) return;
        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, 4849664);
        // Copies the words at 0x4A0000+18048, +18052, +18056 and +18060 to r4+0, +4, +8 and +12.
        // No result is set, so r2 is left holding the +18056 word.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 18060)));
        ctx->SetS32(5, 4849664);
        ctx->SetS32(6, 4849664);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 18048)));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 18052)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 18056)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 12), ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 8), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0), ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), ctx->GetU32(9));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0046AD38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046AD38u, ctx, ram)) return;
        ctx->SetS32(2, 4849664);
        // Stores r5 in the word array at 0x4A0000+18376, entry r4 (address = base + r4*4), using
        // the index as given. Example: r4 = 3 writes 0x4A0000+18388.
        ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + 18376);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 0), ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0046AD50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046AD50u, ctx, ram)) return;
        // Raises r29 by 48 and continues into sub_0046AD58.
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_0046AD58(ctx, ram);
    }
}
