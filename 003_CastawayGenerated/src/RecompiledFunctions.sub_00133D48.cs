/*
 * Computes a clamped linear interpolation over a table of 28-byte records held in emulated PS2
 * memory. Register 7 keeps the pointer passed in register 4. The first word at that pointer gives
 * a second pointer, and the field at +24 of the structure it points to is the table base. Register
 * 6 picks the record, while register 5 is only range-checked. Each of six blocks repeats the same
 * bounds test and address math before one float load, and indices out of range load zero instead.
 * The result, the +16 field plus F12 times the gap to the +20 field, is raised to the +16 field if
 * below it, or otherwise lowered to the +20 field if above it, and is left in F0.
 */
namespace Castaway.Generated;

/// <summary>
/// Auto-generated translated functions from PS2 elf
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>0x00133D48</summary>
    public static unsafe void sub_00133D48(Core.CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, with no register changes and no
        // OnReturn call.
        if (Core.RuntimeDispatcher.CheckEntry(0x00133D48u, ctx, ram)) return;
        // Each block's first load overwrites register 4, so its incoming pointer is copied here
        // into register 7 for all six lookups.
        ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));
        // Register 5 must lie in 0..1; this test and the negative check below together enforce
        // that range.
        ctx->SetU64(2, ((ctx->GetS64(5) < 2) ? 1UL : 0UL));
        // F12 holds the interpolation factor and is saved in F3 because the third lookup reuses
        // F12 for the +16 field.
        ctx->SetFpuBits(3, ctx->GetFpuBits(12));
        // Register 5 values of 2 or more send this block to its zero fallback.
        if (!(ctx->GetU64(2) != ctx->GetU64(0)))
        {
            goto L1;
        }
        // Register 6 selects the record and must lie in 0..3.
        ctx->SetU64(2, ((ctx->GetS64(6) < 4) ? 1UL : 0UL));
        if (((ctx->GetS64(5) < 0) || !(ctx->GetU64(2) != ctx->GetU64(0))))
        {
            goto L1;
        }
        // Record stride in bytes, so record i begins at base + i*28.
        ctx->SetS32(3, unchecked((int)(28U)));
        if ((ctx->GetS64(6) < 0))
        {
            goto L1;
        }
        // Dereferences the saved pointer; the word at +24 of the structure it points to is the
        // table base.
        ctx->SetS32(4, unchecked((int)Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)))));
        // The full 64-bit product is split into LO and HI as the multiply unit would. With
        // register 6 at most 3 the product is at most 84, so HI stays zero; register 6 = 2 gives
        // 56.
        long lo_0 = ((long)(ctx->GetS32(6)) * (long)(ctx->GetS32(3)));
        ctx->LO = ((ulong)((int)lo_0));
        ctx->HI = ((ulong)((int)(lo_0 >> 32)));
        ctx->SetS32(3, ((int)((long)lo_0)));
        ctx->SetS32(2, unchecked((int)Core.Ps2Memory.Read32(ctx, ram, (unchecked((ctx->GetU32(4) + unchecked((uint)(24))))))));
        // Address of the selected record; for example, base 0x1000 with register 6 = 2 gives
        // 0x1038.
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
        // The upper field at +20 goes to F2.
        ctx->SetFpuBits(2, Core.Ps2Memory.Read32(ctx, ram, (unchecked((ctx->GetU32(2) + unchecked((uint)(20)))))));
        goto L2;
        L1:;
        // Out-of-range indices load the bits of register 0, which gives 0.0 in F2.
        ctx->SetFpuBits(2, ctx->GetU32(0));
        L2:;
        // Register 8 keeps the register 5 test, so each remaining block branches on it instead of
        // recomputing it.
        ctx->SetU64(8, ((ctx->GetS64(5) < 2) ? 1UL : 0UL));
        if ((ctx->GetU64(8) == ctx->GetU64(0)))
        {
            goto L3;
        }
        ctx->SetU64(2, ((ctx->GetS64(6) < 4) ? 1UL : 0UL));
        if (((ctx->GetS64(5) < 0) || !(ctx->GetU64(2) != ctx->GetU64(0))))
        {
            goto L3;
        }
        ctx->SetS32(3, unchecked((int)(28U)));
        if ((ctx->GetS64(6) < 0))
        {
            goto L3;
        }
        ctx->SetS32(4, unchecked((int)Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)))));
        long lo_1 = ((long)(ctx->GetS32(6)) * (long)(ctx->GetS32(3)));
        ctx->LO = ((ulong)((int)lo_1));
        ctx->HI = ((ulong)((int)(lo_1 >> 32)));
        ctx->SetS32(3, ((int)((long)lo_1)));
        ctx->SetS32(2, unchecked((int)Core.Ps2Memory.Read32(ctx, ram, (unchecked((ctx->GetU32(4) + unchecked((uint)(24))))))));
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
        // The lower field at +16 goes to F1.
        ctx->SetFpuBits(1, Core.Ps2Memory.Read32(ctx, ram, (unchecked((ctx->GetU32(2) + unchecked((uint)(16)))))));
        goto L4;
        L3:;
        ctx->SetFpuBits(1, ctx->GetU32(0));
        L4:;
        // F0 becomes upper minus lower, the span of the range.
        ctx->F[0] = Core.Ps2Float.Sub(ctx->F[2], ctx->F[1]);
        if ((ctx->GetU64(8) == ctx->GetU64(0)))
        {
            goto L7;
        }
        ctx->SetU64(2, ((ctx->GetS64(6) < 4) ? 1UL : 0UL));
        if (((ctx->GetS64(5) < 0) || !(ctx->GetU64(2) != ctx->GetU64(0))))
        {
            goto L7;
        }
        ctx->SetS32(3, unchecked((int)(28U)));
        if ((ctx->GetS64(6) < 0))
        {
            goto L7;
        }
        ctx->SetS32(4, unchecked((int)Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)))));
        long lo_3 = ((long)(ctx->GetS32(6)) * (long)(ctx->GetS32(3)));
        ctx->LO = ((ulong)((int)lo_3));
        ctx->HI = ((ulong)((int)(lo_3 >> 32)));
        ctx->SetS32(3, ((int)((long)lo_3)));
        ctx->SetS32(2, unchecked((int)Core.Ps2Memory.Read32(ctx, ram, (unchecked((ctx->GetU32(4) + unchecked((uint)(24))))))));
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
        // The lower field is loaded again, this time into F12, whose original value F3 still
        // holds.
        ctx->SetFpuBits(12, Core.Ps2Memory.Read32(ctx, ram, (unchecked((ctx->GetU32(2) + unchecked((uint)(16)))))));
        goto L8;
        L7:;
        ctx->SetFpuBits(12, ctx->GetU32(0));
        L8:;
        // These two steps give lower + t*(upper - lower); for example, lower 2, upper 10 and t
        // 0.25 give 2 + 0.25*8 = 4.
        ctx->F[0] = Core.Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->F[0] = Core.Ps2Float.Add(ctx->F[0], ctx->F[12]);
        if ((ctx->GetU64(8) == ctx->GetU64(0)))
        {
            goto L11;
        }
        ctx->SetU64(2, ((ctx->GetS64(6) < 4) ? 1UL : 0UL));
        if (((ctx->GetS64(5) < 0) || !(ctx->GetU64(2) != ctx->GetU64(0))))
        {
            goto L11;
        }
        ctx->SetS32(3, unchecked((int)(28U)));
        if ((ctx->GetS64(6) < 0))
        {
            goto L11;
        }
        ctx->SetS32(4, unchecked((int)Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)))));
        long lo_5 = ((long)(ctx->GetS32(6)) * (long)(ctx->GetS32(3)));
        ctx->LO = ((ulong)((int)lo_5));
        ctx->HI = ((ulong)((int)(lo_5 >> 32)));
        ctx->SetS32(3, ((int)((long)lo_5)));
        ctx->SetS32(2, unchecked((int)Core.Ps2Memory.Read32(ctx, ram, (unchecked((ctx->GetU32(4) + unchecked((uint)(24))))))));
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
        // The lower field is loaded again for the comparison that follows.
        ctx->SetFpuBits(1, Core.Ps2Memory.Read32(ctx, ram, (unchecked((ctx->GetU32(2) + unchecked((uint)(16)))))));
        goto L12;
        L11:;
        ctx->SetFpuBits(1, ctx->GetU32(0));
        L12:;
        // If the result is below the lower field, it is replaced by that field and the function
        // returns at once.
        ctx->Cop1Condition = Core.Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        if (!ctx->Cop1Condition)
        {
            goto L13;
        }
        if ((ctx->GetU64(8) == ctx->GetU64(0)))
        {
            goto L16;
        }
        ctx->SetU64(2, ((ctx->GetS64(6) < 4) ? 1UL : 0UL));
        if (((ctx->GetS64(5) < 0) || !(ctx->GetU64(2) != ctx->GetU64(0))))
        {
            goto L16;
        }
        ctx->SetS32(3, unchecked((int)(28U)));
        if ((ctx->GetS64(6) < 0))
        {
            goto L16;
        }
        ctx->SetS32(4, unchecked((int)Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)))));
        long lo_6 = ((long)(ctx->GetS32(6)) * (long)(ctx->GetS32(3)));
        ctx->LO = ((ulong)((int)lo_6));
        ctx->HI = ((ulong)((int)(lo_6 >> 32)));
        ctx->SetS32(3, ((int)((long)lo_6)));
        ctx->SetS32(2, unchecked((int)Core.Ps2Memory.Read32(ctx, ram, (unchecked((ctx->GetU32(4) + unchecked((uint)(24))))))));
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
        // The clamped lower value is written to F0 as the result.
        ctx->SetFpuBits(0, Core.Ps2Memory.Read32(ctx, ram, (unchecked((ctx->GetU32(2) + unchecked((uint)(16)))))));
        // Returns through the address in register 31, as the other two exits do.
        Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        // The result is not below the lower field, so it is now checked against the upper field.
        L13:;
        if ((ctx->GetU64(8) == ctx->GetU64(0)))
        {
            goto L14;
        }
        ctx->SetU64(2, ((ctx->GetS64(6) < 4) ? 1UL : 0UL));
        if (((ctx->GetS64(5) < 0) || !(ctx->GetU64(2) != ctx->GetU64(0))))
        {
            goto L14;
        }
        ctx->SetS32(3, unchecked((int)(28U)));
        if ((ctx->GetS64(6) < 0))
        {
            goto L14;
        }
        ctx->SetS32(4, unchecked((int)Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)))));
        long lo_7 = ((long)(ctx->GetS32(6)) * (long)(ctx->GetS32(3)));
        ctx->LO = ((ulong)((int)lo_7));
        ctx->HI = ((ulong)((int)(lo_7 >> 32)));
        ctx->SetS32(3, ((int)((long)lo_7)));
        ctx->SetS32(2, unchecked((int)Core.Ps2Memory.Read32(ctx, ram, (unchecked((ctx->GetU32(4) + unchecked((uint)(24))))))));
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
        // The upper field at +20 goes to F1.
        ctx->SetFpuBits(1, Core.Ps2Memory.Read32(ctx, ram, (unchecked((ctx->GetU32(2) + unchecked((uint)(20)))))));
        goto L15;
        L14:;
        ctx->SetFpuBits(1, ctx->GetU32(0));
        L15:;
        // If the result is above the upper field, F0 is replaced by it.
        ctx->Cop1Condition = Core.Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
        if (!ctx->Cop1Condition)
        {
            goto L17;
        }
        if ((ctx->GetU64(8) == ctx->GetU64(0)))
        {
            goto L16;
        }
        ctx->SetU64(2, ((ctx->GetS64(6) < 4) ? 1UL : 0UL));
        if (((ctx->GetS64(5) < 0) || !(ctx->GetU64(2) != ctx->GetU64(0))))
        {
            goto L16;
        }
        ctx->SetS32(3, unchecked((int)(28U)));
        if ((ctx->GetS64(6) < 0))
        {
            goto L16;
        }
        ctx->SetS32(4, unchecked((int)Core.Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7)))));
        long lo_8 = ((long)(ctx->GetS32(6)) * (long)(ctx->GetS32(3)));
        ctx->LO = ((ulong)((int)lo_8));
        ctx->HI = ((ulong)((int)(lo_8 >> 32)));
        ctx->SetS32(3, ((int)((long)lo_8)));
        ctx->SetS32(2, unchecked((int)Core.Ps2Memory.Read32(ctx, ram, (unchecked((ctx->GetU32(4) + unchecked((uint)(24))))))));
        ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
        ctx->SetFpuBits(0, Core.Ps2Memory.Read32(ctx, ram, (unchecked((ctx->GetU32(2) + unchecked((uint)(20)))))));
        Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        // Reached only from the clamp branches when the indices are out of range, so F0 becomes
        // 0.0.
        L16:;
        ctx->SetFpuBits(0, ctx->GetU32(0));
        // When the result lies within range, F0 keeps the interpolated value.
        L17:;
        Core.RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
