/*
 * Three routines that append up to three pieces of data to a buffer object whose address arrives
 * in register 4. The first piece comes from a fixed address. The second is whatever sits at the
 * stack frame base after sub_003D6990 runs with the caller's register 5. The third comes from a
 * second fixed address. Each append is skipped when the object's word at offset 0 or offset 4 is
 * zero. It takes a value returned in register 2 by sub_0047CA6C and adds it to the counter at
 * offset 16, calling sub_0027D0F8 on the object once that counter is no longer below the word at
 * offset 12. It then calls sub_0047C954 and advances the word at offset 4 by the same value.
 * sub_0027DE40 repeats this with other fixed offsets, and sub_0027DE38 shifts the stack pointer
 * before entering it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Expects the object address in register 4 and an argument for sub_003D6990 in register 5. The
    /// 208-byte frame keeps the return address at 128 and registers 16 to 19 as 128-bit values at
    /// 144 to 207, leaving bytes 0 to 127 at the frame base, which is the first argument given to
    /// sub_003D6990.
    /// </summary>
    public static unsafe void sub_0027DCC8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the body is skipped entirely, so no frame is allocated and
        // no register is saved or changed here.
        if (RuntimeDispatcher.CheckEntry(0x0027DCC8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        ctx->SetS32(2, 4980736);
        // Registers 16 to 19 are saved before use because they hold values that must survive the
        // nested calls; all four and the return address are restored from these same slots before
        // returning.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetVec(18));
        // Register 16 keeps the object address for the whole routine, since register 4 is reused
        // as an argument for every call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(19));
        // The original register 5 is parked in register 18 because register 5 is overwritten
        // before sub_003D6990 needs it as its third argument.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176u), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
        bool emptyBefore = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 19 becomes 4980736 + 176 = 4980912, the fixed address used as the first
        // append's argument to both sub_0047CA6C and sub_0047C954.
        ctx->SetS32(19, ctx->GetS32(2) + 176);
        if (!emptyBefore)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
            bool dataEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, 4980736);
            if (!dataEmpty)
            {
                // Register 31 is set to the address following each call site before the call. This
                // routine's own return address was saved at frame offset 128 and is reloaded at
                // the end, so these overwrites do not affect how it returns.
                ctx->SetU64(31, 0x0027dd0cUL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                // The value from register 2 is kept in register 17 because register 2 is reused
                // immediately and is clobbered by the later calls; both the counter and the
                // pointer are advanced by this saved copy.
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16u)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                // Unsigned comparison of the new counter against the word at offset 12. Example:
                // counter 90 plus 20 gives 110 against a limit of 100, so register 3 becomes 0,
                // belowLimit is false, and sub_0027D0F8 is called. The new counter is stored first
                // in either case.
                ctx->SetU64(3, ((ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL));
                bool belowLimit = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16u), ctx->GetU32(2));
                if (!belowLimit)
                {
                    ctx->SetU64(31, 0x0027dd30UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D0F8(ctx, ram);
                }
                // The pointer at offset 4 is read again here rather than reused from the guard, so
                // any change made by sub_0027D0F8 to the object is seen before copying.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                ctx->SetU64(31, 0x0027dd3cUL);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                // Advancing the pointer at offset 4 by the same amount added to the counter keeps
                // both fields moving together.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetU32(3));
            }
        }
        ctx->SetS32(5, 4980736);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        // Register 5 becomes 4980736 - 1664 = 4979072 and is passed with the frame base in
        // register 4 and the saved caller argument in register 6.
        ctx->SetS32(5, ctx->GetS32(5) + -1664);
        ctx->SetU64(31, 0x0027dd5cUL);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003D6990(ctx, ram);
        // Offset 0 is re-read after sub_003D6990 instead of trusting the earlier test, because
        // that call runs between the two checks.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
        bool emptyAfterFormat = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);
        if (!emptyAfterFormat)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
            bool dataEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!dataEmpty)
            {
                ctx->SetU64(31, 0x0027dd7cUL);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // The frame base written to by the previous step is the source for this append,
                // with the same counter, limit and pointer handling as the first.
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16u)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                ctx->SetU64(3, ((ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL));
                bool belowLimit = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16u), ctx->GetU32(2));
                if (!belowLimit)
                {
                    ctx->SetU64(31, 0x0027dda0UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D0F8(ctx, ram);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                ctx->SetU64(31, 0x0027ddacUL);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetU32(3));
                // Register 2 is reset and offset 0 re-read so every path reaching the third append
                // has register 2 = 4980736 and a fresh value in register 3. On the skipped paths
                // register 2 was already set and register 3 holds either zero or the earlier
                // nonzero word.
                ctx->SetS32(2, 4980736);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
            }
        }
        // When the previous guard failed because offset 0 was zero, register 3 is still zero, so
        // this test skips the third append as well.
        bool emptyAtEnd = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 18 no longer needs the caller's original register 5 and is reused as 4980736 +
        // 1192 = 4981928, the fixed address appended last.
        ctx->SetS32(18, ctx->GetS32(2) + 1192);
        if (!emptyAtEnd)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x0027dddcUL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16u)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                ctx->SetU64(3, ((ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL));
                bool belowLimit = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16u), ctx->GetU32(2));
                if (!belowLimit)
                {
                    ctx->SetU64(31, 0x0027de00UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D0F8(ctx, ram);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                ctx->SetU64(31, 0x0027de0cUL);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetU32(3));
            }
        }
        // Restores the saved registers and return address, then releases the 208-byte frame so the
        // stack pointer matches its value on entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        // Control goes back through the dispatcher using the restored return address rather than a
        // plain C# return target.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 208 and runs sub_0027DE40, which allocates and later frees its
    /// own 208 bytes. Example: entering with stack pointer X, sub_0027DE40 works at X and leaves X
    /// + 208 when this returns.
    /// </summary>
    public static unsafe void sub_0027DE38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027DE38, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        sub_0027DE40(ctx, ram);
    }

    /// <summary>
    /// Same sequence as sub_0027DCC8, but the fixed sources are 4980736 + 192 and 4980736 + 1152,
    /// and the return addresses written to register 31 differ.
    /// </summary>
    public static unsafe void sub_0027DE40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027DE40, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176u), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
        bool emptyBefore = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 19 becomes 4980928, the source address for the first append in this variant.
        ctx->SetS32(19, ctx->GetS32(2) + 192);
        if (!emptyBefore)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
            bool dataEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, 4980736);
            if (!dataEmpty)
            {
                ctx->SetU64(31, 0x0027de84UL);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16u)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                // Same unsigned test as before. A counter that lands exactly on the limit, such as
                // 100 against 100, also triggers sub_0027D0F8, since only a strictly smaller value
                // counts as below.
                ctx->SetU64(3, ((ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL));
                bool belowLimit = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16u), ctx->GetU32(2));
                if (!belowLimit)
                {
                    ctx->SetU64(31, 0x0027dea8UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D0F8(ctx, ram);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                ctx->SetU64(31, 0x0027deb4UL);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetU32(3));
            }
        }
        ctx->SetS32(5, 4980736);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + -1664);
        ctx->SetU64(31, 0x0027ded4UL);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // The caller's register 5, saved in register 18, reaches sub_003D6990 as its third
        // argument, next to the constant 4979072 and the frame base.
        sub_003D6990(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
        bool emptyAfterFormat = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);
        if (!emptyAfterFormat)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
            bool dataEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!dataEmpty)
            {
                ctx->SetU64(31, 0x0027def4UL);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16u)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                ctx->SetU64(3, ((ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL));
                bool belowLimit = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16u), ctx->GetU32(2));
                if (!belowLimit)
                {
                    ctx->SetU64(31, 0x0027df18UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D0F8(ctx, ram);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                ctx->SetU64(31, 0x0027df24UL);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetU32(3));
                ctx->SetS32(2, 4980736);
                // Reloading offset 0 here feeds the final emptiness test, just as in the first
                // routine.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
            }
        }
        bool emptyAtEnd = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 18 becomes 4981888, the last fixed address appended in this variant.
        ctx->SetS32(18, ctx->GetS32(2) + 1152);
        if (!emptyAtEnd)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x0027df54UL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16u)));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                ctx->SetU64(3, ((ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL));
                bool belowLimit = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 16u), ctx->GetU32(2));
                if (!belowLimit)
                {
                    ctx->SetU64(31, 0x0027df78UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0027D0F8(ctx, ram);
                }
                // Pointer reloaded after the possible call to sub_0027D0F8, then advanced by the
                // value held in register 17.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                ctx->SetU64(31, 0x0027df84UL);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), ctx->GetU32(3));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        // Returns through the dispatcher with the return address restored from frame offset 128.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
