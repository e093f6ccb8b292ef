/*
 * Carries out one step of a MIPS-style routine on the object whose address arrives in register 4,
 * working through the CpuContext registers and guest RAM rather than C# locals. After saving
 * registers on a 176-byte guest stack frame, it either takes a short path or picks a handler from
 * a five-entry jump table indexed by the word at object+1848. The short path copies a vector and
 * calls two routines. Each table handler updates the two 12-byte points at object+1632 and
 * object+1820. All table paths then meet at L13, which builds a direction between those points and
 * passes it to the same two routines. Register 16 is restored at both exits before they share the
 * epilogue at L14.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the object pointer and is kept in register 19. Register 5 holds a second
    /// pointer, kept in register 21, which is used only as the first argument to sub_00402E40.
    /// Register 0 serves as zero for every comparison, and `x + GetU64(0)` is a plain register
    /// copy.
    /// </summary>
    public static void sub_0030D578(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the frame setup, so
        // no register or stack state changes here.
        if (RuntimeDispatcher.CheckEntry(0x0030D578u, ctx, ram)) return;
        // Frame layout: sp+0..8 and sp+16..24 hold scratch vectors, sp+32..40 the direction,
        // sp+48..56 a point, sp+64 the saved register 31, and sp+80..160 the saved 128-bit
        // registers 21, 20, 19, 18, 17 and 16.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 19760);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        // The word at base+464 is treated as a pointer, and a null value sends control straight to
        // the jump-table dispatch.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 464u));
        bool firstPtrNull = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 21 is set before the branch is taken, so both paths see the second argument in
        // it.
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        if (!firstPtrNull)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 688u));
            bool modeNull = ctx->GetU64(2) == ctx->GetU64(0);
            // The flag starts at zero, so a zero word at +688 leaves it clear. A nonzero word sets
            // it only when `word ^ 8` is nonzero. For example, 8 gives 0, so the flag stays clear,
            // while 3 gives 11, so the flag is set.
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!modeNull)
            {
                ctx->SetU64(2, ctx->GetU64(2) ^ 8ul);
                ctx->SetU64(3, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
            }
            bool flagClear = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            if (!flagClear)
            {
                // Each Left/Right pair moves one 8-byte value regardless of alignment. The three
                // pairs copy bytes 1788–1811 of the object to 1820–1843, so the 24 bytes at 1820
                // mirror those at 1788.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 1795u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 1788u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(19) + 1803u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(19) + 1796u);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 1811u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 1804u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 1827u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 1820u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(19) + 1835u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(19) + 1828u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 1843u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 1836u);
                // Arguments for sub_0030E130: register 4 = stack pointer (sp+0 buffer), 5 =
                // object, 6 = object+1632, 7 = object+1820, 8 = object+1644.
                ctx->SetS32(16, ctx->GetS32(19) + 1820);
                ctx->SetS32(17, ctx->GetS32(19) + 1644);
                ctx->SetS32(6, ctx->GetS32(5) + 1632);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3200540UL);
                ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
                sub_0030E130(ctx, ram);
                // sub_00402E40 receives the second argument, the sp+0 buffer, object+1820 and
                // object+1644, in registers 4, 5, 6 and 7.
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3200560UL);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_00402E40(ctx, ram);
                // Register 16 is restored here because the shared epilogue at L14 reloads only
                // registers 17–21 and 31.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
                goto L14;
            }
        }
        // The comparison is unsigned, so any word of 5 or more, including values that would be
        // negative as signed, skips the table and falls into L0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1848u));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 5ul ? 1 : 0));
        bool indexOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        if (!indexOutOfRange)
        {
            // The index is multiplied by 4 to address a table of 32-bit entries. For example,
            // index 2 reads the entry 8 bytes past the table start.
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + 28800);
            ctx->SetS32(17, ctx->GetS32(19) + 1820);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint target = ctx->GetU32(2);
            ctx->SetS32(20, ctx->GetS32(19) + 1632);
            switch (target) {
            case 3200612u: goto L0;
            case 3201404u: goto L9;
            case 3201500u: goto L10;
            case 3201668u: goto L11;
            case 3201760u: goto L12;
            // A table entry that matches none of the five known targets is handed to JumpIndirect,
            // and the method returns without running its own epilogue.
            default: RuntimeDispatcher.JumpIndirect(target, ctx, ram); return;
            }
        }
        L0:
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 464u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 688u));
        ctx->SetU64(2, ctx->GetU64(2) ^ 8ul);
        bool modeIsEight = ctx->GetU64(2) == ctx->GetU64(0);
        // The selector at object+1780 is kept in register 16 and chooses among the cases 1, 3, 2
        // and default below.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1780u));
        if (!modeIsEight)
        {
            ctx->SetS32(2, 1);
            bool notModeOne = !(ctx->GetU64(16) == ctx->GetU64(2));
            ctx->SetS32(2, 3);
            if (notModeOne) goto L8;
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1812u));
            ctx->SetFpuBits(1, ctx->GetU32(0));
            // The test is true only when the float at object+1812 is strictly greater than zero.
            // F5 keeps a copy of that float for the sums below.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            bool notAbove = !ctx->Cop1Condition;
            ctx->SetFpuBits(5, ctx->GetFpuBits(0));
            if (!notAbove)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1896u));
                // A nonzero word at object+1896 skips the calculation and the write to +1796, and
                // jumps to the F12 clamp at L7.
                bool hasOverride = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 4849664);
                if (hasOverride) goto L7;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 440u));
                // The object pointed to by object+0 is consulted: if its word at +440 equals the
                // selector (here 1), the float at +140 is used, otherwise the float at +136.
                if (ctx->GetU64(2) == ctx->GetU64(16))
                {
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u));
                }
                else
                {
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 136u));
                }
                ctx->SetS32(2, 4849664);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1832u));
                // Adding 4294946608 to a uint wraps, so it subtracts 20688. The three constants
                // read in this block sit at base−20696 (low bound), base−20692 (scale) and
                // base−20688 (high bound), where base is the register 2 value.
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946608u));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[3], ctx->F[2]);
                bool notWithinLimit = !ctx->Cop1Condition;
                ctx->SetS32(2, 4849664);
                // If the high bound is ≤ the float at object+1832, the offset F1 is zero and the
                // result is just F5 + F4.
                if (!notWithinLimit)
                {
                    ctx->SetFpuBits(1, ctx->GetU32(0));
                    ctx->F[0] = Ps2Float.Add(ctx->F[5], ctx->F[4]);
                }
                else
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946600u));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[0]);
                    bool notBelowFloor = !ctx->Cop1Condition;
                    ctx->SetS32(2, 4849664);
                    // Below the low bound, the offset is the full scale constant itself.
                    if (!notBelowFloor)
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946604u));
                    }
                    else
                    {
                        // Between the bounds, offset = (K − (v − lo)/(hi − lo)) × scale, with K
                        // the register-1 constant. For example, with lo=2, hi=6 and v=3 the ratio
                        // is 0.25, giving (K − 0.25) × scale.
                        ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946604u));
                        ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[3]);
                        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                    }
                    ctx->F[0] = Ps2Float.Add(ctx->F[5], ctx->F[4]);
                }
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            }
            else
            {
                // With the word at base+372 zero, the result is F5 plus the side-selected float
                // from the object at object+0, with no offset.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 372u));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 440u));
                    if (ctx->GetU64(2) == ctx->GetU64(16))
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u));
                    }
                    else
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 136u));
                    }
                    ctx->F[0] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
                }
                else
                {
                    // The word at +1520 of that object is treated as a pointer. If it is null,
                    // control skips the +1796 write and goes to L6.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520u));
                    bool handleNull = ctx->GetU64(7) == ctx->GetU64(0);
                    ctx->SetS32(5, 2);
                    if (handleNull) goto L6;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                    ctx->SetS32(6, ctx->GetS32(29) + 16);
                    // The call target and a signed 16-bit adjustment both come from the table that
                    // the handle points to. The adjustment is added to the handle to form register
                    // 4, register 5 is 2, and register 6 is sp+16.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 224u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228u));
                    uint callTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 3200876UL);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    // The side-selected float is read twice after the call, into F3 and F2, from
                    // the object at object+0.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 440u));
                    if (ctx->GetU64(2) == ctx->GetU64(16))
                    {
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u));
                    }
                    else
                    {
                        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 136u));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    ctx->SetS32(4, 1);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 440u));
                    bool sideIsOne = ctx->GetU64(3) == ctx->GetU64(4);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!sideIsOne)
                    {
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 136u));
                    }
                    else
                    {
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 140u));
                    }
                    // sp+24 is the third word of the buffer passed to the indirect call in
                    // register 6.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    ctx->SetS32(3, 1);
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    // F2 = K − (s − y)/s, where s is the side float and y is the float from sp+24.
                    // F0 is then s × F2.
                    ctx->F[0] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 440u));
                    ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
                    bool secondSideIsOne = ctx->GetU64(2) == ctx->GetU64(3);
                    ctx->F[2] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                    if (!secondSideIsOne)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 136u));
                    }
                    else
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 140u));
                    }
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    ctx->SetS32(1, 1053556736);
                    ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                    bool notAboveThreshold = !ctx->Cop1Condition;
                    ctx->SetS32(2, 1);
                    if (!notAboveThreshold)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 440u));
                        if (ctx->GetU64(3) == ctx->GetU64(2))
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 140u));
                        }
                        else
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 136u));
                        }
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                    }
                    else
                    {
                        ctx->SetFpuBits(0, ctx->GetFpuBits(1));
                    }
                }
            }
            // Every path through the selector-1 case that reaches this line stores its F0 result
            // as the word at object+1796.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 1796u, ctx->GetFpuBits(0));
            L6:
            ctx->SetS32(2, 4849664);
            L7:
            ctx->SetFpuBits(0, ctx->GetU32(0));
            // Adding 4294966724 wraps to subtracting 572. The float there is clamped: if it is not
            // ≥ 0 (negative, or a failed comparison), F12 becomes 0. Otherwise it is capped by Min
            // against the register-1 constant.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[12]);
            if (!ctx->Cop1Condition) ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            else
            {
                ctx->SetS32(1, 1048576000);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[12] = Ps2Float.Min(ctx->F[12], ctx->F[0]);
            }
            // F12 is prepared before sub_0030C0E8, which receives the object in register 4.
            // Register 16 is set to object+1632 just before the call.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 3201132UL);
            ctx->SetS32(16, ctx->GetS32(19) + 1632);
            sub_0030C0E8(ctx, ram);
            ctx->SetS32(17, ctx->GetS32(19) + 1820);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3201156UL);
            ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_0030A520 receives the object, object+1632 and object+1820. Register 20 keeps
            // object+1632 for L13.
            sub_0030A520(ctx, ram);
            // F2 gets the float at object+1824, the second component of the point at 1820, as L13
            // expects.
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            goto L13;
        }
        // Reached only when the +688 word equals 8. Register 2 = 3 makes L8 test the selector
        // against 3.
        ctx->SetS32(2, 3);
        L8:
        bool notModeThree = !(ctx->GetU64(16) == ctx->GetU64(2));
        ctx->SetS32(2, 2);
        if (!notModeThree)
        {
            ctx->SetS32(2, 4849664);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // Unlike the other selector cases, case 3 does not clamp the base−572 float before
            // placing it in F12.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
            ctx->SetS32(16, ctx->GetS32(19) + 1632);
            ctx->SetS32(17, ctx->GetS32(19) + 1820);
            ctx->SetU64(31, 3201204UL);
            ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0030C0E8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3201220UL);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            // sub_00309E30 receives the object, object+1632 and object+1820, after sub_0030C0E8
            // has run.
            sub_00309E30(ctx, ram);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            goto L13;
        }
        bool notModeTwo = !(ctx->GetU64(16) == ctx->GetU64(2));
        ctx->SetS32(2, 4849664);
        if (!notModeTwo)
        {
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[12]);
            if (!ctx->Cop1Condition) ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            else
            {
                ctx->SetS32(1, 1048576000);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[12] = Ps2Float.Min(ctx->F[12], ctx->F[0]);
            }
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 3201288UL);
            ctx->SetS32(16, ctx->GetS32(19) + 1632);
            sub_0030C0E8(ctx, ram);
            ctx->SetS32(17, ctx->GetS32(19) + 1820);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3201312UL);
            ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
            // Selector 2 ends in sub_00309A78 with the same three arguments as the other cases.
            sub_00309A78(ctx, ram);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            goto L13;
        }
        // Default case: any selector other than 1, 2 or 3, and also selector 1 when the +688 word
        // is 8. It clamps F12 and ends in sub_0030A1B0.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[12]);
        if (!ctx->Cop1Condition) ctx->SetFpuBits(12, ctx->GetFpuBits(0));
        else
        {
            ctx->SetS32(1, 1048576000);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[12] = Ps2Float.Min(ctx->F[12], ctx->F[0]);
        }
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 3201372UL);
        ctx->SetS32(16, ctx->GetS32(19) + 1632);
        sub_0030C0E8(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(19) + 1820);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3201396UL);
        ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0030A1B0(ctx, ram);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        goto L13;
        // L9 (table entry 1) calls sub_00345EE0 with the object, object+1788 and the word at
        // object+1768.
        L9:
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1768u));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(19) + 1788);
        ctx->SetU64(31, 3201424UL);
        ctx->SetS32(16, ctx->GetS32(19) + 1632);
        sub_00345EE0(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(19) + 1820);
        // The copy runs after the call, so object+1820 receives whatever object+1788 holds at that
        // point.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 1795u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 1788u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(19) + 1803u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(19) + 1796u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 1811u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 1804u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 1827u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 1820u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(19) + 1835u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(19) + 1828u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 1843u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 1836u);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 3201492UL);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        // Both calls in this handler and the one in the default case go to sub_0030A1B0 with the
        // object, object+1632 and object+1820.
        sub_0030A1B0(ctx, ram);
        ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
        goto L12;
        L10:
        ctx->SetS32(16, ctx->GetS32(19) + 1632);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1768u));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 3201520UL);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00345EE0(ctx, ram);
        ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1768u));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 3201540UL);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00345F80(ctx, ram);
        // The point at object+1632 plus the vector at sp+0..8 is stored at sp+16..24. For example,
        // (1,2,3) + (0,0,5) gives (1,2,8).
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1632u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(1));
        // The 12-byte sum is written to object+1788 as one 8-byte move plus the word at +1796. The
        // 24 bytes at 1788 are then copied to 1820.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 1795u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(19) + 1788u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 1796u, ctx->GetU32(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(19) + 1795u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(19) + 1788u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 1803u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(19) + 1796u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 1811u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 1804u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(19) + 1827u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(19) + 1820u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 1835u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(19) + 1828u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 1843u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 1836u);
        ctx->SetS32(17, ctx->GetS32(19) + 1820);
        goto L12;
        L11:
        ctx->SetS32(16, ctx->GetS32(19) + 1632);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1768u));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 3201688UL);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00345EE0(ctx, ram);
        ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1772u));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 3201708UL);
        ctx->SetS32(5, ctx->GetS32(19) + 1788);
        sub_00345EE0(ctx, ram);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 1795u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 1788u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(19) + 1803u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(19) + 1796u);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 1811u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(19) + 1804u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(19) + 1827u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(19) + 1820u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(19) + 1835u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(19) + 1828u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(19) + 1843u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(19) + 1836u);
        ctx->SetS32(17, ctx->GetS32(19) + 1820);
        L12:
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        L13:
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1820u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1632u));
        ctx->F[6] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->F[5] = Ps2Float.Sub(ctx->F[3], ctx->F[1]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
        ctx->F[3] = Ps2Float.Mul(ctx->F[6], ctx->F[6]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(6));
        ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[2]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(5));
        ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(4));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        // F1 is the Euclidean length of d.
        ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
        ctx->SetFpuBits(0, ctx->GetU32(0));
        // When the length is nonzero, each component is scaled by the register-1 constant divided
        // by the length. For example, d=(3,4,0) has length 5, so each component is multiplied by
        // K/5. A zero length leaves d unscaled.
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
        bool lengthZero = ctx->Cop1Condition;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        if (!lengthZero)
        {
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[6], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        }
        // Register 16 = sp+32 (direction), register 17 = sp+48 (point buffer), register 18 =
        // object+1644.
        ctx->SetS32(16, ctx->GetS32(29) + 32);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1632u));
        ctx->SetS32(17, ctx->GetS32(29) + 48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
        ctx->SetS32(18, ctx->GetS32(19) + 1644);
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(4));
        ctx->SetU64(8, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(2));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
        // sp+48..56 receives point(1632) + direction before the first call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(3));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(0));
        ctx->SetU64(31, 3202000UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(1));
        // sub_0030E130 receives the direction buffer, the object, object+1632, the point buffer
        // and object+1644 in registers 4–8.
        sub_0030E130(ctx, ram);
        // After the call, the point at object+1632 and the saved direction copy are re-read, and
        // sp+48..56 is rebuilt as their sum.
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1632u));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(0));
        ctx->SetU64(31, 3202068UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(4));
        // sub_00402E40 receives the second argument, the direction buffer, the point buffer and
        // object+1644.
        sub_00402E40(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        L14:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
