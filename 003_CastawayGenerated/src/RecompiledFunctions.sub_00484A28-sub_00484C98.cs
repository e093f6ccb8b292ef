/*
 * Emulates a group of MIPS-style routines that work on a CpuContext register file and a
 * byte-addressed RAM image. Register 29 serves as the stack pointer, register 31 as the return
 * address and register 2 as the result. Each method first gives RuntimeDispatcher.CheckEntry a
 * chance to take over, then runs its body and leaves through OnReturn with register 31.
 * sub_00484B20, sub_00484B68 and sub_00484BE8 build stack frames and call sub_00483D10 with
 * register 4 set to the entry address of sub_00484A28, sub_00484A80 or sub_00484AA8, while
 * sub_00484AD0 passes the caller's register 4. The last three methods are small word loads and
 * stores through structure offsets and a fixed table.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Treats register 4 as a pointer to a word holding a write pointer, register 5 as a pointer to
    /// a remaining count, and register 6 as the byte to store. With a count of zero it writes
    /// nothing and returns 1. With a signed value of 256 or more it stores a zero byte at the write
    /// pointer and returns 0 without advancing. Otherwise it stores the byte, advances the pointer,
    /// decrements the count and returns 1.
    /// </summary>
    public static unsafe void sub_00484A28(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the OnReturn at the
        // end.
        if (RuntimeDispatcher.CheckEntry(0x00484A28, ctx, ram)) return;

        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5))));
        bool branch0 = ctx->GetU64(3) != ctx->GetU64(0);
        // Copied before the branch so register 7 holds the state pointer on every path below.
        ctx->SetU64(7, ((ulong)ctx->GetS64(4) + ctx->GetU64(0)));
        if (!branch0)
        {
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // The compare is signed, so negative values of register 6 also take the store path.
        ctx->SetU64(2, (ulong)(ctx->GetS64(6) < 256 ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(7))));
        }
        else
        {
            // Register 2 becomes zero exactly when the count is 1; for example, count 1 gives 1^1
            // = 0 and count 5 gives 4.
            ctx->SetU64(2, ctx->GetU64(3) ^ 1UL);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(7))));
            if (ctx->GetU64(2) == 0)
            {
                // When only one slot remains, a zero byte replaces the value so the buffer ends
                // terminated. The pointer and count still move, leaving count 0, so later calls
                // return at the top.
                ctx->SetU64(6, ctx->GetU64(0));
            }
            Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(4), (byte)ctx->GetU32(6));
            ctx->SetS32(2, 1);
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5))));
            // The advanced pointer goes back to its word before the count is stored. For example,
            // pointer 0x1000 with count 3 ends as 0x1001 and 2, with register 2 holding 1.
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(7), (uint)ctx->GetU32(4));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5), (uint)ctx->GetU32(3));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Out-of-range path: returns 0 (register 0 is zero under the MIPS convention) and writes a
        // zero byte at the write pointer reloaded into register 3, leaving the pointer and count
        // unchanged.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write8(ctx, ram, (uint)ctx->GetU32(3), (byte)ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Saves register 31 in a 16-byte frame and passes register 6 on to sub_004839C0 in register 4
    /// only when it is nonzero. It returns 1 whatever that call produces.
    /// </summary>
    public static unsafe void sub_00484A80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00484A80, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        bool branch0 = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        if (!branch0)
        {
            // Register 31 is pointed past the call so the callee's OnReturn resumes here. The
            // caller's value is restored from the frame afterwards because this store overwrote
            // it.
            ctx->SetU64(31, 0x00484A98);
            sub_004839C0(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(2, 1);
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Same shape as sub_00484A80, but a nonzero register 6 goes to sub_00483A70. A zero register 6
    /// skips the call, and the result is 1 either way.
    /// </summary>
    public static unsafe void sub_00484AA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00484AA8, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        bool branch0 = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        if (!branch0)
        {
            ctx->SetU64(31, 0x00484AC0);
            sub_00483A70(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(2, 1);
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Calls sub_00483D10 with registers 4, 5 and 7 unchanged and register 6 replaced by the word
    /// it points to. Register 8 points at a stack block holding registers 8 to 11 at offsets 96 to
    /// 120. Afterwards it subtracts the callee's result from that word; for example, a word of 100
    /// and a result of 30 leaves 70, with 30 in register 2.
    /// </summary>
    public static unsafe void sub_00484AD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00484AD0, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetU64(8));
        // Register 16 carries the word's address across the call; its own old value is saved at
        // the frame base and restored before return.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetS32(8, ctx->GetS32(29) + 96);
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16))));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 104), ctx->GetU64(9));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetU64(10));
        ctx->SetU64(31, 0x00484AFC);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 120), ctx->GetU64(11));
        sub_00483D10(ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16))));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        // The word is re-read after the call, and the callee's result, copied to register 4, is
        // subtracted from it.
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), (uint)ctx->GetU32(3));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Calls sub_00483D10 with register 4 = 4718592 + 18984 = 4737576 (0x484A28), the entry of
    /// sub_00484A28. The caller's register 4 is kept in the word at the new stack pointer, and
    /// register 5 points to that word. The callee's result is returned unchanged in register 2.
    /// </summary>
    public static unsafe void sub_00484B20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00484B20, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 104), ctx->GetU64(7));
        // Stored before register 4 is overwritten with the callback address below.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), (uint)ctx->GetU32(4));
        // Register 6 must move into 7 before register 5 overwrites register 6 just below.
        ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetU64(8));
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, 4718592);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 120), ctx->GetU64(9));
        ctx->SetS32(4, ctx->GetS32(4) + 18984);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetU64(10));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 136), ctx->GetU64(11));
        ctx->SetU64(31, 0x00484B5C);
        // Register 8 points at registers 7 to 11, spilled at offsets 104 to 136.
        ctx->SetS32(8, ctx->GetS32(29) + 104);
        sub_00483D10(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Builds a 192-byte frame that saves registers 16, 17 and 31 and spills registers 5 to 11 at
    /// offsets 136 to 184. It calls sub_004894F0 with the caller's register 4, then calls
    /// sub_00483D10 with the entry of sub_00484A80 as callback, register 5 at a zero word, register
    /// 6 = -1 and register 7 = the caller's register 4. If the first call's result was nonzero, it
    /// finishes by calling sub_00489540.
    /// </summary>
    public static unsafe void sub_00484B68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00484B68, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 136), ctx->GetU64(5));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetU64(6));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 152), ctx->GetU64(7));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetU64(8));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 168), ctx->GetU64(9));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetU64(10));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 184), ctx->GetU64(11));
        ctx->SetU64(31, 0x00484BA0);
        // Register 0's zero goes into the frame base word that register 5 will point to.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), (uint)ctx->GetU32(0));
        sub_004894F0(ctx, ram);
        ctx->SetS32(4, 4718592);
        ctx->SetS32(6, unchecked((int)(~65535)));
        // Register 17 keeps the sub_004894F0 result across the sub_00483D10 call, where it decides
        // whether sub_00489540 runs.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // 4718592 + 19072 = 4737664 (0x484A80), the entry address of sub_00484A80.
        ctx->SetS32(4, ctx->GetS32(4) + 19072);
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        // As 32 bits, ~65535 is 0xFFFF0000; OR with 65535 fills the low half, giving 0xFFFFFFFF
        // (-1).
        ctx->SetU64(6, ctx->GetU64(6) | 65535);
        ctx->SetU64(31, 0x00484BC4);
        ctx->SetS32(8, ctx->GetS32(29) + 136);
        sub_00483D10(ctx, ram);
        bool branch0 = ctx->GetU64(17) == ctx->GetU64(0);
        // Reloaded before the branch so the path without a call can return directly. Inside the
        // branch it is loaded again because the call setup overwrote it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        if (!branch0)
        {
            ctx->SetU64(31, 0x00484BD4);
            sub_00489540(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        }
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Identical to sub_00484B68 except the callback: 4718592 + 19112 = 4737704 (0x484AA8), the
    /// entry of sub_00484AA8.
    /// </summary>
    public static unsafe void sub_00484BE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00484BE8, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 136), ctx->GetU64(5));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetU64(6));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 152), ctx->GetU64(7));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetU64(8));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 168), ctx->GetU64(9));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetU64(10));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 184), ctx->GetU64(11));
        ctx->SetU64(31, 0x00484C20);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), (uint)ctx->GetU32(0));
        sub_004894F0(ctx, ram);
        ctx->SetS32(4, 4718592);
        ctx->SetS32(6, unchecked((int)(~65535)));
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + 19112);
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(6) | 65535);
        ctx->SetU64(31, 0x00484C44);
        ctx->SetS32(8, ctx->GetS32(29) + 136);
        sub_00483D10(ctx, ram);
        bool branch0 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        if (!branch0)
        {
            ctx->SetU64(31, 0x00484C54);
            sub_00489540(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        }
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Stores the word at register 4 + 20 into a word array. The index is the word at register 4 +
    /// 16, and the base pointer is the word at register 5 + 28. For example, index 3 with base
    /// 0x1000 writes to 0x100C, and register 2 is left holding that address.
    /// </summary>
    public static unsafe void sub_00484C68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00484C68, ctx, ram)) return;

        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 16))));
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 28))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20))));
        // Shifting left by 2 scales the index by the 4-byte word size, in 32 bits.
        ctx->SetS32(2, unchecked((int)((int)ctx->GetU32(2) << 2)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), (uint)ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Copies the word at register 4 + 16 into the word at register 5 + 8, leaving the copied value
    /// in register 2.
    /// </summary>
    public static unsafe void sub_00484C88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00484C88, ctx, ram)) return;

        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 16))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5) + 8), (uint)ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Returns in register 2 the word at index register 4 of a table based at 5963776 + 2432 =
    /// 5966208 (0x5B0980). For example, index 2 reads address 0x5B0988; the shift and add run in 32
    /// bits.
    /// </summary>
    public static unsafe void sub_00484C98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00484C98, ctx, ram)) return;

        ctx->SetS32(2, 5963776);
        ctx->SetS32(4, unchecked((int)((int)ctx->GetU32(4) << 2)));
        ctx->SetS32(2, ctx->GetS32(2) + 2432);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
