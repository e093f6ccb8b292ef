/*
 * Each method runs one routine against a register context and a byte-addressed memory image. It
 * first asks RuntimeDispatcher.CheckEntry whether to proceed, then lowers register 29 to reserve a
 * stack frame, saves the registers it will overwrite and register 31 there, works through
 * Ps2Memory, restores them and hands register 31 to OnReturn. Arguments travel in registers 4 to 7
 * and results come back in register 2; register 0 reads as zero, so adding it copies a value. Most
 * calls read a table address from an object field, then a signed 16-bit adjustment and a 32-bit
 * target at adjacent offsets; the adjustment is added to the object address passed in register 4,
 * and the target goes to RuntimeDispatcher.CallIndirect.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Makes one table call on the object in register 5, then passes an element of an array owned
    /// by the object in register 4 to sub_0040A050, together with the original register 5.
    /// </summary>
    public static void sub_001949B0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method stops at once: no frame is made, no register
        // changes, and OnReturn is not reached here.
        if (RuntimeDispatcher.CheckEntry(1657264u, ctx, ram)) return;
        // The 48-byte frame keeps register 31 at offset 0, register 17 at 16 and register 16 at
        // 32; the restores at the end must use the same offsets.
        ctx->SetS32(29u, ctx->GetS32(29u) + (-48));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29u) + 32u), ctx->GetVec(16u));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29u) + 16u), ctx->GetVec(17u));
        // Both arguments are copied into registers 16 and 17 because registers 4 and 5 are
        // overwritten before and by the calls, while every method here restores 16 and 17 before
        // returning.
        ctx->SetU64(16u, (ctx->GetU64(5u) + ctx->GetU64(0u)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29u), ctx->GetU64(31u));
        ctx->SetU64(17u, (ctx->GetU64(4u) + ctx->GetU64(0u)));
        ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16u) + 96u))));
        // The halfword is sign-extended, so a stored 0xFFF8 becomes -8; with the object at 4096,
        // register 4 becomes 4088.
        ctx->SetS32(4u, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2u) + 248u)))));
        ctx->SetS32(3u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2u) + 252u))));
        uint t0 = ctx->GetU32(3u);
        // Register 31 is set just before each call because the callee passes it to OnReturn when
        // it finishes.
        ctx->SetU64(31u, 1657308ul);
        ctx->SetS32(4u, (ctx->GetS32(16u) + ctx->GetS32(4u)));
        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
        ctx->SetS32(6u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17u) + 176u))));
        ctx->SetU64(5u, (ctx->GetU64(16u) + ctx->GetU64(0u)));
        ctx->SetS32(4u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17u) + 128u))));
        ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6u) + 76u))));
        // The index from offset 128 is multiplied by 32 with a shift, so the array holds 32-byte
        // elements; index 3 selects the element 96 bytes past the base read from offset 76.
        ctx->SetS32(4u, (int)((uint)(ctx->GetU32(4u) << 5)));
        ctx->SetU64(31u, 1657336ul);
        ctx->SetS32(4u, (ctx->GetS32(2u) + ctx->GetS32(4u)));
        // Register 6 still holds the pointer read from offset 176, and register 2 is left as
        // sub_0040A050 sets it.
        sub_0040A050(ctx, ram);
        ctx->SetVec(16u, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29u) + 32u)));
        ctx->SetVec(17u, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29u) + 16u)));
        ctx->SetU64(31u, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29u))));
        ctx->SetS32(29u, (ctx->GetS32(29u) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31u));
    }
    /// <summary>
    /// Takes an object in register 4 and a descriptor in register 5, whose fields at 32, 44 and 52
    /// feed up to three table calls; the middle call runs only when the value from offset 52
    /// differs from the object's field at 168.
    /// </summary>
    public static void sub_00194A10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1657360u, ctx, ram)) return;
        ctx->SetS32(29u, ctx->GetS32(29u) + (-64));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29u) + 32u), ctx->GetVec(17u));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29u) + 48u), ctx->GetVec(16u));
        ctx->SetU64(17u, (ctx->GetU64(4u) + ctx->GetU64(0u)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29u) + 16u), ctx->GetVec(18u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29u), ctx->GetU64(31u));
        ctx->SetS32(6u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5u) + 32u))));
        ctx->SetS32(16u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5u) + 52u))));
        ctx->SetS32(3u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6u)))));
        ctx->SetS32(18u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5u) + 44u))));
        ctx->SetS32(4u, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3u) + 328u)))));
        ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3u) + 332u))));
        uint t2 = ctx->GetU32(2u);
        ctx->SetU64(31u, 1657416ul);
        ctx->SetS32(4u, (ctx->GetS32(6u) + ctx->GetS32(4u)));
        // The result comes back in register 2 and is moved into register 6, where it stays as an
        // argument for the conditional call below.
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        ctx->SetU64(6u, (ctx->GetU64(2u) + ctx->GetU64(0u)));
        ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17u) + 168u))));
        // When the field at 168 already equals the descriptor's value, only the first and last
        // calls run, so repeating with the same value skips the middle call.
        if (!(ctx->GetU64(2u) == ctx->GetU64(16u)))
        {
            // The new value is stored before the call, so the callee already sees the updated
            // field.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17u) + 168u), ctx->GetU32(16u));
            ctx->SetS32(4u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16u) + 20u))));
            // Register 7 receives the value at offset 20 if it is nonzero; otherwise the pointer
            // at offset 24 is tried, giving the word at its offset 20, or 0 when that pointer is
            // also 0.
            bool  t3 = (ctx->GetU64(4u) == ctx->GetU64(0u));
            ctx->SetS32(5u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17u) + 152u))));
            if (!t3)
            {
                ctx->SetU64(7u, (ctx->GetU64(4u) + ctx->GetU64(0u)));
            }
            else
            {
                ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16u) + 24u))));
                bool  t5 = (ctx->GetU64(2u) == ctx->GetU64(0u));
                ctx->SetU64(7u, (ctx->GetU64(0u) + ctx->GetU64(0u)));
                if (!t5)
                {
                    ctx->SetS32(7u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2u) + 20u))));
                }
            }
            // The table for the middle call comes from offset 76 of whatever register 7 selected,
            // using the adjustment at 16 and target at 20.
            ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7u) + 76u))));
            ctx->SetS32(4u, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2u) + 16u)))));
            ctx->SetS32(3u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2u) + 20u))));
            uint t9 = ctx->GetU32(3u);
            ctx->SetU64(31u, 1657492ul);
            ctx->SetS32(4u, (ctx->GetS32(7u) + ctx->GetS32(4u)));
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);
            ctx->SetS32(6u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17u) + 152u))));
        }
        else
        {
            // Both branches reread offset 152 after any calls, so the last call sees that field's
            // current value.
            ctx->SetS32(6u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17u) + 152u))));
        }
        // The descriptor's field from offset 44 becomes the second argument of the final call.
        ctx->SetU64(5u, (ctx->GetU64(18u) + ctx->GetU64(0u)));
        ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6u) + 96u))));
        ctx->SetS32(4u, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2u) + 192u)))));
        ctx->SetS32(3u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2u) + 196u))));
        uint t15 = ctx->GetU32(3u);
        ctx->SetU64(31u, 1657520ul);
        ctx->SetS32(4u, (ctx->GetS32(6u) + ctx->GetS32(4u)));
        RuntimeDispatcher.CallIndirect(t15, ctx, ram);
        ctx->SetVec(16u, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29u) + 48u)));
        ctx->SetVec(17u, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29u) + 32u)));
        ctx->SetVec(18u, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29u) + 16u)));
        ctx->SetU64(31u, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29u))));
        ctx->SetS32(29u, (ctx->GetS32(29u) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31u));
    }
    /// <summary>
    /// Follows the same steps as sub_00194A10 with the two arguments held in different saved
    /// registers; the difference is that the object's field at 152 is read into register 18 before
    /// the first call.
    /// </summary>
    public static void sub_00194AC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1657544u, ctx, ram)) return;
        ctx->SetS32(29u, ctx->GetS32(29u) + (-80));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29u) + 64u), ctx->GetVec(16u));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29u) + 48u), ctx->GetVec(17u));
        ctx->SetU64(16u, (ctx->GetU64(4u) + ctx->GetU64(0u)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29u) + 32u), ctx->GetVec(18u));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29u) + 16u), ctx->GetVec(19u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29u), ctx->GetU64(31u));
        ctx->SetS32(6u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5u) + 32u))));
        ctx->SetS32(17u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5u) + 52u))));
        ctx->SetS32(3u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6u)))));
        ctx->SetS32(19u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5u) + 44u))));
        ctx->SetS32(4u, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3u) + 328u)))));
        ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3u) + 332u))));
        ctx->SetS32(4u, (ctx->GetS32(6u) + ctx->GetS32(4u)));
        uint t2 = ctx->GetU32(2u);
        ctx->SetU64(31u, 1657608ul);
        // Because this read happens before any call, the final call uses the value that field had
        // on entry even if the calls in between change it.
        ctx->SetS32(18u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16u) + 152u))));
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        ctx->SetU64(6u, (ctx->GetU64(2u) + ctx->GetU64(0u)));
        ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16u) + 168u))));
        // The middle call is skipped when the field at 168 already matches the descriptor value
        // read from offset 52.
        if (!(ctx->GetU64(2u) == ctx->GetU64(17u)))
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16u) + 168u), ctx->GetU32(17u));
            ctx->SetS32(4u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17u) + 20u))));
            bool  t3 = (ctx->GetU64(4u) == ctx->GetU64(0u));
            // Unlike register 18, this argument is reread after the first call and the store to
            // 168.
            ctx->SetS32(5u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16u) + 152u))));
            if (!t3)
            {
                ctx->SetU64(7u, (ctx->GetU64(4u) + ctx->GetU64(0u)));
            }
            else
            {
                ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17u) + 24u))));
                bool  t5 = (ctx->GetU64(2u) == ctx->GetU64(0u));
                ctx->SetU64(7u, (ctx->GetU64(0u) + ctx->GetU64(0u)));
                if (!t5)
                {
                    ctx->SetS32(7u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2u) + 20u))));
                }
            }
            ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7u) + 76u))));
            ctx->SetS32(4u, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2u) + 16u)))));
            ctx->SetS32(3u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2u) + 20u))));
            uint t9 = ctx->GetU32(3u);
            ctx->SetU64(31u, 1657684ul);
            ctx->SetS32(4u, (ctx->GetS32(7u) + ctx->GetS32(4u)));
            RuntimeDispatcher.CallIndirect(t9, ctx, ram);
            ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18u) + 96u))));
        }
        else
        {
            // The final table comes from offset 96 of the entry-time value in register 18, not a
            // fresh read.
            ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18u) + 96u))));
        }
        ctx->SetU64(5u, (ctx->GetU64(19u) + ctx->GetU64(0u)));
        ctx->SetS32(4u, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2u) + 192u)))));
        ctx->SetS32(3u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2u) + 196u))));
        uint t14 = ctx->GetU32(3u);
        ctx->SetU64(31u, 1657708ul);
        ctx->SetS32(4u, (ctx->GetS32(18u) + ctx->GetS32(4u)));
        RuntimeDispatcher.CallIndirect(t14, ctx, ram);
        ctx->SetVec(16u, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29u) + 64u)));
        ctx->SetVec(17u, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29u) + 48u)));
        ctx->SetVec(18u, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29u) + 32u)));
        ctx->SetVec(19u, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29u) + 16u)));
        ctx->SetU64(31u, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29u))));
        ctx->SetS32(29u, (ctx->GetS32(29u) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31u));
    }
    /// <summary>
    /// Sets the result in register 2 to zero and returns without touching the stack.
    /// </summary>
    public static void sub_00194B88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1657736u, ctx, ram)) return;
        ctx->SetU64(2u, (ctx->GetU64(0u) + ctx->GetU64(0u)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31u));
    }
    /// <summary>
    /// Stores the 32-bit value in register 5 into the field at offset 164 of the object in register
    /// 4; sub_00194B98 reads the same field back.
    /// </summary>
    public static void sub_00194B90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1657744u, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4u) + 164u), ctx->GetU32(5u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31u));
    }
    /// <summary>
    /// Returns the field at offset 164 in register 2, sign-extended through SetS32.
    /// </summary>
    public static void sub_00194B98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1657752u, ctx, ram)) return;
        ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4u) + 164u))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31u));
    }
    /// <summary>
    /// Walks the object's array of 16-byte entries, passing each entry's word at offset 4 to
    /// sub_004525B8, then clears the count and array pointer and may call sub_00180148 on the
    /// object.
    /// </summary>
    public static void sub_00194BA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1657760u, ctx, ram)) return;
        ctx->SetS32(29u, ctx->GetS32(29u) + (-48));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29u) + 32u), ctx->GetVec(16u));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29u) + 16u), ctx->GetVec(17u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29u), ctx->GetU64(31u));
        ctx->SetU64(17u, (ctx->GetU64(4u) + ctx->GetU64(0u)));
        ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17u) + 172u))));
        // The count at 172 is compared as a signed value, so zero or a negative count skips the
        // loop entirely.
        bool  t1 = (ctx->GetS64(2u) <= 0);
        ctx->SetU64(16u, (ctx->GetU64(0u) + ctx->GetU64(0u)));
        if (!t1)
        {
            ctx->SetS32(3u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17u) + 168u))));
            while (true)
            {
                // The entry address is base plus index times 16; index 2 reads the word at base
                // plus 36.
                ctx->SetS32(2u, (int)((uint)(ctx->GetU32(16u) << 4)));
                // The counter is incremented before the test below, so with a count of 3 the
                // entries at indices 0, 1 and 2 are processed.
                ctx->SetS32(16u, (ctx->GetS32(16u) + 1));
                ctx->SetS32(2u, (ctx->GetS32(2u) + ctx->GetS32(3u)));
                ctx->SetU64(31u, 1657820ul);
                ctx->SetS32(4u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2u) + 4u))));
                sub_004525B8(ctx, ram);
                // The count and the array pointer are reread after each call, so changes the
                // callee makes to them affect the remaining iterations.
                ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17u) + 172u))));
                ctx->SetU64(2u, ((ctx->GetS64(16u) < ctx->GetS64(2u)) ? 1ul : 0ul));
                if ((ctx->GetU64(2u) == ctx->GetU64(0u))) break;
                ctx->SetS32(3u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17u) + 168u))));
            }
        }
        ctx->SetU64(31u, 1657844ul);
        // The count is cleared before the array pointer, which is still read afterward to pass to
        // sub_003BFF60.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17u) + 172u), ctx->GetU32(0u));
        sub_003BD250(ctx, ram);
        ctx->SetS32(5u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17u) + 168u))));
        ctx->SetU64(31u, 1657856ul);
        // The result of sub_003BD250 becomes the first argument of sub_003BFF60, and the old array
        // pointer the second.
        ctx->SetU64(4u, (ctx->GetU64(2u) + ctx->GetU64(0u)));
        sub_003BFF60(ctx, ram);
        ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17u) + 176u))));
        bool  t7 = (ctx->GetU64(2u) == ctx->GetU64(0u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17u) + 168u), ctx->GetU32(0u));
        if (!t7)
        {
            ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2u) + 80u))));
            ctx->SetS32(3u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17u) + 128u))));
            // sub_00180148 runs only when the pointer at 176 is nonzero and its field at 80 is not
            // less than the object's field at 128, both compared as signed values.
            ctx->SetU64(2u, ((ctx->GetS64(2u) < ctx->GetS64(3u)) ? 1ul : 0ul));
            bool  t11 = ((ctx->GetU64(2u) == ctx->GetU64(0u)));
            ctx->SetVec(16u, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29u) + 32u)));
            if (t11)
            {
                ctx->SetU64(31u, 1657896ul);
                ctx->SetU64(4u, (ctx->GetU64(17u) + ctx->GetU64(0u)));
                sub_00180148(ctx, ram);
            }
        }
        ctx->SetVec(16u, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29u) + 32u)));
        ctx->SetVec(17u, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29u) + 16u)));
        ctx->SetU64(31u, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29u))));
        ctx->SetS32(29u, (ctx->GetS32(29u) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31u));
    }
    /// <summary>
    /// Makes one table call on the object in register 4, leaving registers 5 to 7 unchanged as
    /// arguments; the callee's register 2 is the result.
    /// </summary>
    public static void sub_00194C40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1657920u, ctx, ram)) return;
        // This 16-byte frame holds only register 31, because no saved register is used.
        ctx->SetS32(29u, ctx->GetS32(29u) + (-16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29u), ctx->GetU64(31u));
        ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4u)))));
        ctx->SetS32(3u, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2u) + 136u)))));
        ctx->SetS32(5u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2u) + 140u))));
        uint t1 = ctx->GetU32(5u);
        ctx->SetU64(31u, 1657948ul);
        ctx->SetS32(4u, (ctx->GetS32(4u) + ctx->GetS32(3u)));
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        ctx->SetU64(31u, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29u))));
        ctx->SetS32(29u, (ctx->GetS32(29u) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31u));
    }
    /// <summary>
    /// Returns 1 in register 2 when a lookup succeeds and a later check yields a positive value,
    /// otherwise 0.
    /// </summary>
    public static void sub_00194C68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1657960u, ctx, ram)) return;
        ctx->SetS32(29u, ctx->GetS32(29u) + (-48));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29u) + 32u), ctx->GetVec(16u));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29u) + 16u), ctx->GetVec(17u));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29u), ctx->GetU64(31u));
        ctx->SetU64(17u, (ctx->GetU64(4u) + ctx->GetU64(0u)));
        // Register 5 holds the address of offset 4, not the word stored there, and the adjusted
        // first argument is computed from that address as well.
        ctx->SetS32(5u, (int)((ctx->GetS32(17u) + 4)));
        ctx->SetS32(3u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17u) + 24u))));
        ctx->SetS32(4u, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3u) + 56u)))));
        ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3u) + 60u))));
        uint t2 = ctx->GetU32(2u);
        ctx->SetU64(31u, 1658004ul);
        ctx->SetS32(4u, (ctx->GetS32(5u) + ctx->GetS32(4u)));
        RuntimeDispatcher.CallIndirect(t2, ctx, ram);
        ctx->SetU64(16u, (ctx->GetU64(2u) + ctx->GetU64(0u)));
        bool  t3 = (ctx->GetU64(16u) == ctx->GetU64(0u));
        // Register 2 is preset to 0 so that a zero lookup result returns 0 without further work.
        ctx->SetU64(2u, (ctx->GetU64(0u) + ctx->GetU64(0u)));
        if (!t3)
        {
            ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16u) + 44u))));
            // A zero field at 44 in the looked-up item also returns 0.
            if (!(ctx->GetU64(2u) == ctx->GetU64(0u)))
            {
                ctx->SetS32(3u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17u)))));
                ctx->SetS32(4u, (int)((short)(Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3u) + 224u)))));
                ctx->SetS32(2u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3u) + 228u))));
                uint t8 = ctx->GetU32(2u);
                ctx->SetU64(31u, 1658052ul);
                ctx->SetS32(4u, (ctx->GetS32(17u) + ctx->GetS32(4u)));
                RuntimeDispatcher.CallIndirect(t8, ctx, ram);
                ctx->SetS32(3u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16u) + 44u))));
                // The index returned by the table call selects a 32-byte element, and 20 is added
                // to reach a field in it; index 2 gives the base from offset 76 plus 84.
                ctx->SetS32(2u, (int)((uint)(ctx->GetU32(2u) << 5)));
                ctx->SetS32(4u, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3u) + 76u))));
                ctx->SetS32(4u, (ctx->GetS32(4u) + ctx->GetS32(2u)));
                ctx->SetU64(31u, 1658076ul);
                ctx->SetS32(4u, (ctx->GetS32(4u) + 20));
                sub_003DD930(ctx, ram);
                // Register 2 becomes 1 only if sub_003DD930 returned a positive signed value; zero
                // or negative gives 0.
                ctx->SetU64(2u, ((ctx->GetS64(0u) < ctx->GetS64(2u)) ? 1ul : 0ul));
            }
            else
            {
                ctx->SetU64(2u, (ctx->GetU64(0u) + ctx->GetU64(0u)));
            }
        }
        ctx->SetVec(16u, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29u) + 32u)));
        ctx->SetVec(17u, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29u) + 16u)));
        ctx->SetU64(31u, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29u))));
        ctx->SetS32(29u, (ctx->GetS32(29u) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31u));
    }
}
