/*
 * Initialises, clears, resizes and searches fields of structures passed by pointer in register 4.
 * Register 29 is the stack pointer and register 31 the return address, registers 4 to 7 carry
 * arguments, register 2 carries the result, and register 0 reads as zero. Each routine first asks
 * RuntimeDispatcher.CheckEntry with its own address and returns at once when that reports true,
 * and ends by passing register 31 to RuntimeDispatcher.OnReturn. The routines share offsets: a
 * begin/end word pair at 32 and 36 walked in 28-byte steps, a word at 52 filled from sub_0019E280,
 * and at 12 a block of 48-byte elements, counted by the word at 28 in sub_00245000 and by the word
 * 16 bytes before the block in sub_00244E88. sub_00244D00 runs sub_00244E88 on its object before
 * touching the pair at 32 and 36.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // =====================================================================
    // Auto-generated functions
    // =====================================================================

    /// <summary>
    /// Function at 0x00244C98
    /// </summary>
    public static unsafe void sub_00244C98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00244C98, ctx, ram)) return;
        // Opens a 48-byte frame; register 16 is saved as 128 bits at offset 32 and register 31 at
        // 16 because the body overwrites both, and both are restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 1024);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(3, 2);
        // Register 16 holds the object pointer so the store after the call to sub_0019E280 still
        // has it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
        Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
        // Register 2 points at offset 32, so the stores through it reach offsets 40 and 36.
        // Offsets 0 to 16, 24, 32, 36, 40 and 48 end as zero, 20 holds 1024, 28 holds 2, and 44 is
        // left as it was.
        ctx->SetS32(2, ctx->GetS32(16) + 32);
        Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
        ctx->SetU64(31, 0x00244CE8UL);
        Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0));
        sub_0019E280(ctx, ram);
        // The call's result is stored at offset 52, then register 2 is replaced by the object
        // pointer, which is what the caller receives.
        Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(2));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    /// <summary>
    /// Function at 0x00244D00
    /// </summary>
    public static unsafe void sub_00244D00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00244D00, ctx, ram)) return;
        // Saves registers 16 and 17 as 128 bits plus register 31 in a 48-byte frame, since both
        // registers keep arguments across the three nested calls.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00244D1CUL);
        // Register 17 keeps the second argument; only its lowest bit is tested later.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // sub_00244E88 gets the same object pointer in register 4 that this routine received.
        sub_00244E88(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(16) + 32);
        // Register 3 is the word at 32 and register 5 the word at 36. When the first is below the
        // second (unsigned), it is stepped by 28 until it is not; for example, 0x100 and 0x138 go
        // to 0x11C, then 0x138, then stop. The walk stores nothing.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4)));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 28);
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, ctx->GetS32(3) + 28);
            }
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4)));
        }
        // Only a non-zero word at offset 32 is passed to sub_003C0540; a zero word skips the call.
        bool flag_00244D88 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(17) & 1UL);
        // Bit 0 of the second argument is taken again after the call so the test does not depend
        // on what sub_003C0540 leaves in register 2.
        if (!flag_00244D88) { ctx->SetU64(31, 0x00244D64UL); sub_003C0540(ctx, ram); ctx->SetU64(2, ctx->GetU64(17) & 1UL); }
        if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u)); }
        else
        {
            // With bit 0 set, the object pointer itself goes to sub_003C0480; with it clear, only
            // the registers are restored.
            ctx->SetU64(31, 0x00244D78UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    /// <summary>
    /// Function at 0x00244D90
    /// </summary>
    public static unsafe void sub_00244D90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00244D90, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Register 3 gets a constant formed from this upper value OR-ed with the lower half below;
        // it is used only as a multiplier.
        ctx->SetS32(3, -1227161600);
        Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(3, ctx->GetU64(3) | 28087UL);
        // Register 6 is the word at offset 32, register 4 becomes the address of offset 32, and
        // register 7 is the word at 36.
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(4) + 32u));
        ctx->SetS32(4, ctx->GetS32(4) + 32);
        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // End minus begin is multiplied by the constant, keeping the low 32 bits (LO and HI are
        // also set). An arithmetic shift right by 2 then gives the value compared unsigned with
        // the second argument.
        ctx->SetS32(2, ctx->GetS32(7) - ctx->GetS32(6));
        {
            long _mult = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)_mult; ctx->HI = (ulong)(int)(_mult >> 32); ctx->SetS32(2, (int)_mult);
        }
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        ctx->SetU64(3, (ulong)(ctx->GetU64(2) < ctx->GetU64(5) ? 1 : 0));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            // When the second argument is not above that value, offset 36 is rewritten. Register 5
            // becomes begin plus 28 times the argument, and register 7 the distance from it to the
            // old end. For example, begin 0x1000 and argument 3 give 0x1054.
            ctx->SetS32(2, 28);
            {
                long _mult = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)_mult; ctx->HI = (ulong)(int)(_mult >> 32); ctx->SetS32(3, (int)_mult);
            }
            ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(6));
            ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(3) ? 1 : 0));
            bool flag_00244E20 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, ctx->GetS32(6) - ctx->GetS32(5));
            if (!flag_00244E20)
            {
                // This loop only steps a copy in 28-byte steps while it is below the old end. The
                // stored value comes from register 7, fixed before the loop, so the loop does not
                // change it.
                ctx->SetS32(5, ctx->GetS32(5) + 28);
                while (true)
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(3) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(5, ctx->GetS32(5) + 28);
                }
            }
            // Old end minus that distance equals begin plus 28 times the argument, e.g. 0x1054,
            // which becomes the new word at offset 36.
            ctx->SetS32(2, ctx->GetS32(6) - ctx->GetS32(7));
            Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
        }
        else
        {
            // Otherwise sub_0023DEF8 gets the address of offset 32 in register 4, the old end in
            // register 5 and the shortfall (argument minus the computed value) in register 6.
            // Register 7 holds the stack pointer, pointing into this frame.
            ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(2));
            ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00244DD4UL);
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0023DEF8(ctx, ram);
        }
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    /// <summary>
    /// Function at 0x00244E30
    /// </summary>
    public static unsafe void sub_00244E30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00244E30, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00244E44UL);
        // Register 16 keeps the object pointer across the call to sub_0019E280.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_0019E280(ctx, ram);
        // Stores the call's result at offset 52, as sub_00244C98 does, then writes 1 at offset 0;
        // register 2 is left at 1 for the caller.
        Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(2));
        ctx->SetS32(2, 1);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    /// <summary>
    /// Function at 0x00244E60
    /// </summary>
    public static unsafe void sub_00244E60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00244E60, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00244E74UL);
        // The word at the object pointer is zeroed before sub_00245180 runs on the same pointer,
        // which is still in register 4.
        Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
        sub_00245180(ctx, ram);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // Register 2 becomes 1 when the call returned non-zero (unsigned 0 < result) and 0
        // otherwise.
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    /// <summary>
    /// Function at 0x00244E88
    /// </summary>
    public static unsafe void sub_00244E88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00244E88, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Register 17 keeps the object pointer for the whole routine; register 16 is reused as a
        // cursor and restored on exit.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00244EA4UL);
        Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        sub_00245180(ctx, ram);
        // If the first sub_00245180 call returns zero, the routine ends with 0 in register 2,
        // having changed only offset 0.
        bool flag_00244EC4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!flag_00244EC4)
        {
            ctx->SetU64(31, 0x00244EB4UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // On a non-zero result, sub_00245180 is called a second time on the same pointer, and
            // its result is not tested.
            sub_00245180(ctx, ram);
            // For a non-zero word at offset 8, sub_0040DD78 gets a fixed address built from two
            // constants in register 4, the word 8 bytes into what offset 8 points to in register
            // 5, and 1 in register 6. Offset 8 is cleared afterwards.
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 8u));
            bool flag_00244ED4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5767168);
            if (!flag_00244ED4)
            {
                ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(4, ctx->GetS32(4) + 18472);
                ctx->SetU64(31, 0x00244ED0UL);
                ctx->SetS32(6, 1);
                sub_0040DD78(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
            }
            ctx->SetS32(5, (int)Read32(ctx, ram, ctx->GetU32(17) + 12u));
            bool flag_00244EE8 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(2, 48);
            if (!flag_00244EE8)
            {
                // For a non-zero pointer at offset 12, the count is read 16 bytes before it (the
                // added constant wraps to minus 16), and count times 48 past the pointer gives the
                // end, kept in register 16.
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 4294967280u));
                {
                    long _mult = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)_mult; ctx->HI = (ulong)(int)(_mult >> 32); ctx->SetS32(4, (int)_mult);
                }
                ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(5));
                // Equal start and end mean a count of zero, so no element calls are made.
                if (ctx->GetU64(5) == ctx->GetU64(16)) { ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 12u)); }
                else
                {
                    // Elements are visited last to first. Register 16 starts one 48-byte step
                    // below the end, sub_00245860 gets it with 0 as second argument, and the loop
                    // stops after the element equal to the rereadn pointer at offset 12. For
                    // example, block 0x2000 with count 3 visits 0x2060, 0x2030, 0x2000.
                    ctx->SetS32(16, ctx->GetS32(16) + -48);
                    while (true)
                    {
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00244F04UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00245860(ctx, ram);
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17) + 12u));
                        bool flag_00244F34 = ctx->GetU64(2) == ctx->GetU64(16);
                        ctx->SetS32(16, ctx->GetS32(16) + -48);
                        if (flag_00244F34) break;
                    }
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 12u));
                }
                ctx->SetU64(31, 0x00244F1CUL);
                // The address 16 bytes below the block pointer, where the count sits, is handed to
                // sub_003C0540, and offset 12 is cleared afterwards.
                ctx->SetS32(4, ctx->GetS32(4) + -16);
                sub_003C0540(ctx, ram);
                Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
            }
            // Offset 16 is cleared and 1 returned whenever the first sub_00245180 call was
            // non-zero, whether or not offsets 8 and 12 held anything.
            Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(0));
            ctx->SetS32(2, 1);
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    /// <summary>
    /// Function at 0x00244F48
    /// </summary>
    public static unsafe void sub_00244F48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00244F48, ctx, ram)) return;
        // A leaf routine with no frame. It compares the float at offset 48 of the first argument
        // with bytes 29 and 30 of the second, each converted from integer to float, and returns 1
        // or 0 in register 2.
        ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(5) + 29u));
        ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(5) + 30u));
        // When byte 29 is below byte 30, the result is 1 only if byte29 <= value < byte30. For
        // example, bytes 6 and 20 give 1 for 10.0 and 0 for 20.0 or 5.5.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
        bool flag_00244F68 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(5) + 29u));
        if (!flag_00244F68)
        {
            ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(4) + 48u));
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
            ctx->Cop1Condition = CompareLe(ctx->F[0], ctx->F[1]);
            bool flag_notLe = !ctx->Cop1Condition;
            // Register 2 is set to byte 30 here so the second conversion uses it; on the failing
            // path both bytes are read again.
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            if (flag_notLe)
            {
                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(5) + 29u));
                ctx->SetZ32(3, (uint)Read8(ctx, ram, ctx->GetU32(5) + 30u));
            }
            else
            {
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
                ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(2, 1);
                    RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
                    return;
                }
                ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(5) + 29u));
            }
            // With byte 29 still below byte 30, this test returns 0 for each value that failed a
            // bound above.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(3) ? 1 : 0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
                return;
            }
            ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(5) + 29u));
        }
        // When byte 29 is not below byte 30, the range wraps: 1 is returned if the value is at
        // least byte 29 or below byte 30. For example, bytes 20 and 6 give 1 for 22.5 and 3.0, and
        // 0 for 10.0.
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(4) + 48u));
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
        ctx->Cop1Condition = CompareLe(ctx->F[0], ctx->F[1]);
        if (!ctx->Cop1Condition)
        {
            ctx->SetZ32(2, (uint)Read8(ctx, ram, ctx->GetU32(5) + 30u));
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
            ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[0]);
        }
        if (ctx->Cop1Condition)
        {
            ctx->SetS32(2, 1);
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
            return;
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }

    /// <summary>
    /// Function at 0x00245000
    /// </summary>
    public static unsafe void sub_00245000(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00245000, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        // Register 16 holds the object pointer, register 19 the value searched for, register 18 an
        // index from 0 and register 17 a byte offset from 0; all four are saved in the frame and
        // restored on return.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The word at offset 28 is a signed count; zero or negative skips the loop, and 0 is
        // returned.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 28u));
        bool flag_00245028 = ctx->GetS64(2) <= 0;
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        bool found = false;
        if (!flag_00245028)
        {
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            while (true)
            {
                // Each element address is the pointer at offset 12, read from memory every pass,
                // plus the running offset in 48-byte steps.
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetU64(31, 0x0024503CUL);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
                // Only a non-zero result from sub_00245B30 lets sub_00245AD8 run on the same
                // element, and 1 is returned at once when that result equals the searched value.
                sub_00245B30(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0)) { ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 28u)); }
                else
                {
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetU64(31, 0x00245050UL);
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
                    sub_00245AD8(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(19))) { ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 28u)); }
                    else
                    {
                        ctx->SetS32(2, 1);
                        found = true;
                        break;
                    }
                }
                // The count at offset 28 is reread after each element and compared signed against
                // the next index, so a count changed by the calls applies on the following pass.
                // For example, count 2 visits offsets 0 and 48.
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(2) ? 1 : 0));
                bool flag_continue = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(17) + 48);
                if (!flag_continue) break;
            }
        }
        // The found flag keeps the 1 from a match; every other exit leaves 0 in register 2.
        if (!found) ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }
}
