/*
 * Fills fields of the object passed in register 4, using a record obtained through an indirect
 * call, and works only on the emulated register file and guest memory. It first writes one FPU
 * value into three four-word groups, then reads flag bits in the record and takes one of several
 * paths. Bit 4 updates a state word in a related object. Bit 7, or a code from 1000 to 1099, maps
 * ids through sub_004128A0. Otherwise ids come from sub_0034AE88 lookups or from a list walk.
 * Every path then resolves the record's words at +60 and +64 the same way, clears object+4,
 * restores the saved registers and returns through OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object pointer in register 4 and the stack pointer in register 29; callees get
    /// their arguments and give results only through guest registers in ctx and memory in ram.
    /// </summary>
    public static void sub_003231D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, nothing below runs, frame setup included, so no register
        // or memory is changed by this routine.
        if (RuntimeDispatcher.CheckEntry(0x3231D8, ctx, ram)) return;
        // Opens a 192-byte frame; the same amount is added back just before OnReturn, and every
        // saved slot lies inside it.
        ctx->SetS32(29, ctx->GetS32(29) + (-192));
        // Saves registers 16–23 and 30, the return address and FPU register 20 so the body can
        // reuse them and they can be restored at the end; frame slot 0 is left free and later
        // holds the indirect call's result.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        // Register 18 keeps the incoming object pointer for the whole routine; adding register 0
        // is a plain move.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176, ctx->GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Register 31 gets a guest return address before each call, as a MIPS jal would, so a
        // callee that saves or reads it sees the right value.
        ctx->SetU64(31, 0x323214u);
        // Register 16 = object+112 is set before the call and is used after it, since register 16
        // is one of the registers callees preserve, as this routine itself does.
        ctx->SetS32(16, ctx->GetS32(18) + 112);
        sub_00322628(ctx, ram);
        // Builds the bit pattern kept in FPU register 20, which is written into many float slots
        // below.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        // Follows object+24 to a pointer P, then P+80 to an entry; the signed halfword at
        // entry+200 is added to P to form the first argument, and the word at entry+204 is the
        // call target.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 80)));
        ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 200)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 204)));
        var callTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x323234u);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
        // The returned pointer (the record) is parked in frame slot 0 and reread many times,
        // because later calls overwrite register 2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetS32(2, ctx->GetS32(18) + 160);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        // Register 5 = record+24 is left untouched until the bit-7 and 1000–1099 tests below use
        // it as a code.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24)));
        // Fills four words each at object+112, +160 and +208 with FPU register 20.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 112, ctx->GetFpuBits(20));
        ctx->SetS32(3, ctx->GetS32(18) + 208);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 160, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 208, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(20));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        // Flag word at record+72: bit 4 selects the first branch; bit 7 is pre-shifted into
        // register 2 here and tested after that branch.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 72)));
        ctx->SetS32(2, ctx->GetS32(3) >> 4);
        ctx->SetU64(2, ctx->GetU64(2) & 1U);
        var bl6179 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(3) >> 7);
        if (!(bl6179))
        {
            // Bit 4 path: register 16 is repointed to the object at (object+24)+20, whose offsets
            // 1264, 1844 and 1852 are used below; whether record+16 is zero picks the sub-branch.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16)));
            var bl6178 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20)));
            if (!(bl6178))
            {
                // With record+16 nonzero, the count at record+24 is converted to a float, scaled
                // and stored at object+12, then sub_00324130 gets the object and mode 1 for counts
                // below 10, or mode 2 with a constant subtracted before scaling.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24)));
                ctx->SetU64(2, (ctx->GetS64(3) < 10L ? 1UL : 0UL));
                var bl6177 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                if (!(bl6177))
                {
                    // The scale factor's bits come from an upper half with a lower half ORed in,
                    // the usual way a 32-bit pattern is loaded.
                    ctx->SetFpuBits(0, ctx->GetU32(3));
                    ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0)));
                    ctx->SetS32(1, 1036779520);
                    ctx->SetU64(1, ctx->GetU64(1) | 52429U);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetS32(5, 1);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->SetU64(31, 0x3232D8u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetFpuBits(0));
                    sub_00324130(ctx, ram);
                    // The always-true flag makes this an unconditional jump past the second
                    // formula to L0.
                    var bl6176 = 1 != 0;
                    ctx->SetS32(4, ctx->GetS32(16) + 1264);
                    if (bl6176) goto L0;
                }
                ctx->SetFpuBits(0, ctx->GetU32(3));
                ctx->F[0] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(0)));
                ctx->SetS32(1, 1092616192);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(1, 1036779520);
                ctx->SetU64(1, ctx->GetU64(1) | 52429U);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetS32(5, 2);
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->SetU64(31, 0x323314u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12, ctx->GetFpuBits(0));
                sub_00324130(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(16) + 1264);
                L0:
                ctx->SetU64(31, 0x323320u);
                // Register 17 = 1 is the comparison value for the state test after sub_0034EAB0.
                ctx->SetS32(17, 1);
                sub_0034EAB0(ctx, ram);
                // State word at (register 16)+1844: 0 becomes 3; 1, 3 and 8 are left alone; any
                // other value becomes 8. Each change also clears +1852. For example, a state of 5
                // ends up 8.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1844)));
                var current_m0_00322f60 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, 3);
                if (current_m0_00322f60) goto L1;
                // State 1 jumps straight to L11 with the record pointer already in register 3,
                // skipping the reload at L10.
                if (ctx->GetU64(3) == ctx->GetU64(17))
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                    goto L11;
                }
                var current_m0_00322f84 = ctx->GetU64(3) == ctx->GetU64(2);
                // Register 2 is set to 8 before the branch so that L3 can compare against 8 and
                // store it.
                ctx->SetS32(2, 8);
                if (current_m0_00322f84) goto L10;
                goto L3;
            }
            // With record+16 zero, no float is stored and sub_00324130 is not called; only
            // sub_0034EAB0 runs before the state update.
            ctx->SetU64(31, 0x32334Cu);
            ctx->SetS32(4, ctx->GetS32(16) + 1264);
            sub_0034EAB0(ctx, ram);
            // The rules here differ: 1 becomes 5; 0, 5 and 7 are left alone; anything else becomes
            // 7, again clearing +1852 on change. For example, a state of 3 ends up 7.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1844)));
            ctx->SetS32(2, 1);
            var bl6175 = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(2, 5);
            if (bl6175) goto L2;
            // Shared store that clears +1852 and writes register 2 into +1844; it is reached with
            // 3 from the nonzero sub-branch or 5 from this one.
            L1:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1852, ctx->GetU32(0));
            var bl6174 = 1 != 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1844, ctx->GetU32(2));
            if (bl6174) goto L10;
            L2:
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                goto L11;
            }
            var bl6173 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 7);
            if (bl6173) goto L10;
            // Shared fallback with 8 or 7 in register 2, depending on the entry: a state already
            // equal to it is kept, otherwise it is written and +1852 cleared.
            L3:
            var bl6172 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            if (bl6172) goto L11;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1844, ctx->GetU32(2));
            var bl6171 = 1 != 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1852, ctx->GetU32(0));
            if (bl6171) goto L10;
        }
        // Bit 7 test, reached only when bit 4 is clear; register 2 still holds the flag word
        // shifted right by 7.
        ctx->SetU64(2, ctx->GetU64(2) & 1U);
        var bl6170 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        if (!(bl6170))
        {
            // A code of −1 at record+24 goes to L4, where register 6 is register 5 minus 1000 and
            // the 0–99 test decides what follows.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24)));
            ctx->SetS32(2, -1);
            var bl6169 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(6, ctx->GetS32(5) + -1000);
            if (bl6169) goto L4;
            var bl6168 = ctx->GetU64(3) != ctx->GetU64(0);
            // Otherwise the code is stored at object+28, replaced by a fixed fallback pattern when
            // zero, and passed to sub_004128A0 with a base in register 4; its result goes to
            // object+32.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28, ctx->GetU32(3));
            if (!(bl6168))
            {
                ctx->SetS32(2, -711196672);
                ctx->SetU64(2, ctx->GetU64(2) | 31669U);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28, ctx->GetU32(2));
            }
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28)));
            ctx->SetU64(31, 0x3233CCu);
            ctx->SetS32(4, ctx->GetS32(4) + -6384);
            sub_004128A0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32, ctx->GetU32(2));
            // Bit 7 float slots: object+112..+124 from FPU register 20, +88 and +92 zero, +96, +80
            // and +84 from built constants.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 112, ctx->GetFpuBits(20));
            ctx->SetS32(2, ctx->GetS32(18) + 88);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetFpuBits(20));
            ctx->SetS32(1, 1059454976);
            ctx->SetU64(1, ctx->GetU64(1) | 26214U);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 88, ctx->GetU32(0));
            ctx->SetS32(1, 1045168128);
            ctx->SetU64(1, ctx->GetU64(1) | 52429U);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 84, ctx->GetFpuBits(0));
            var bl6167 = 1 != 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 80, ctx->GetFpuBits(0));
            if (bl6167) goto L10;
        }
        // Register 6 = code − 1000, the index candidate for the two-digit table lookup at L4.
        ctx->SetS32(6, ctx->GetS32(5) + -1000);
        L4:
        ctx->SetU64(2, (ctx->GetU64(6) < 100UL ? 1UL : 0UL));
        var bl6166 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, (ctx->GetS64(6) < 100L ? 1UL : 0UL));
        if (!(bl6166))
        {
            // Since the unsigned test passed, the signed test in register 4 also holds, so
            // register 3 takes register 6 here.
            ctx->SetS32(3, 99);
            if (ctx->GetU64(4) != 0UL) ctx->SetU64(3, ctx->GetU64(6));
            ctx->SetS32(2, 10);
            {
                // Emulates MIPS signed DIV into LO (quotient) and HI (remainder), handling divide
                // by zero and int.MinValue / −1 without a .NET exception.
                var dividendS = ctx->GetS32(3);
                var divisorS = ctx->GetS32(2);
                if (divisorS == 0)
                {
                    // Divide by zero leaves LO at 1 for a negative dividend, −1 otherwise, and HI
                    // at the dividend.
                    ctx->LO = (ulong)(dividendS < 0 ? 1 : -1);
                    ctx->HI = (ulong)dividendS;
                }
                else if (dividendS == int.MinValue && divisorS == -1)
                {
                    // Overflow case: LO holds int.MinValue sign-extended to 64 bits and HI is 0.
                    ctx->LO = 18446744071562067968UL;
                    ctx->HI = 0UL;
                }
                else
                {
                    ctx->LO = (ulong)(dividendS / divisorS);
                    ctx->HI = (ulong)(dividendS % divisorS);
                }
            }
            ctx->SetS32(5, 4849664);
            ctx->SetS32(5, ctx->GetS32(5) + -21824);
            // Break code 7 is raised only when the divisor register is zero, like the MIPS divide
            // trap; register 2 holds 10 here.
            if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);
            ctx->SetS32(16, 5832704);
            ctx->SetS32(16, ctx->GetS32(16) + -6384);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Quotient and remainder are multiplied by 4 to index words of one table at the base
            // in register 5. For code 1042: index 42, quotient 4 gives offset 16, remainder 2
            // gives offset 8.
            ctx->SetU64(3, ctx->LO);
            ctx->SetU64(6, ctx->HI);
            ctx->SetS32(3, (ctx->GetS32(3) << 2));
            ctx->SetS32(6, (ctx->GetS32(6) << 2));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(5));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            // The tens-digit word goes to object+64 and the ones-digit word to object+56;
            // sub_004128A0 maps each with the base in register 16, storing results at object+60
            // and +52 in that order.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 64, ctx->GetU32(5));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
            ctx->SetU64(31, 0x32347Cu);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 56, ctx->GetU32(2));
            sub_004128A0(ctx, ram);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 56)));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x32348Cu);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 60, ctx->GetU32(2));
            sub_004128A0(ctx, ram);
            // Float slots for this path: +96 from FPU 3, +80 and +84 from FPU 1 and 2, +88 and +92
            // zero, +112..+124 from FPU 0.
            ctx->SetS32(1, 1061945344);
            ctx->SetU64(1, ctx->GetU64(1) | 52429U);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->SetS32(3, ctx->GetS32(18) + 88);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 52, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 88, ctx->GetU32(0));
            ctx->SetS32(2, ctx->GetS32(18) + 112);
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(1, 1022689280);
            ctx->SetU64(1, ctx->GetU64(1) | 49807U);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(1, 1035141120);
            ctx->SetU64(1, ctx->GetU64(1) | 13107U);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 80, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 84, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 112, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
            var bl6165 = 1 != 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(0));
            if (bl6165) goto L10;
        }
        // General path: reached when neither bit is set or the code lies outside 1000–1099;
        // record+24 is reread and −1 selects the search block.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24)));
        ctx->SetS32(2, -1);
        var bl6164 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(2, 5308416);
        if (!(bl6164))
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            // Register 19 = record+40; when nonzero, sub_001DA268 tests it and, if that returns
            // nonzero, sub_0019E6C0 gets it plus object+32 as an output slot.
            ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40)));
            if (!(ctx->GetU64(19) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x323518u);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_001DA268(ctx, ram);
                var bl6163 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                if (!(bl6163))
                {
                    ctx->SetU64(31, 0x323528u);
                    ctx->SetS32(5, ctx->GetS32(18) + 32);
                    sub_0019E6C0(ctx, ram);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 32)));
                    // A nonzero pointer left in object+32 gives, at its +8, the id for object+28;
                    // a zero one sets the fallback id and fills object+32 from sub_004128A0
                    // instead.
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8)));
                    }
                    else
                    {
                        ctx->SetS32(2, -711196672);
                        ctx->SetS32(4, 5832704);
                        ctx->SetU64(2, ctx->GetU64(2) | 31669U);
                        ctx->SetS32(5, -711196672);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28, ctx->GetU32(2));
                        ctx->SetS32(4, ctx->GetS32(4) + -6384);
                        ctx->SetU64(5, ctx->GetU64(5) | 31669U);
                        ctx->SetU64(31, 0x323558u);
                        // Registers 20–22 hold object+112, +88 and +80 for the shared float stores
                        // at L9; every path into L9 sets them first.
                        ctx->SetS32(20, ctx->GetS32(18) + 112);
                        sub_004128A0(ctx, ram);
                        ctx->SetS32(21, ctx->GetS32(18) + 88);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32, ctx->GetU32(2));
                        var bl6162 = 1 != 0;
                        ctx->SetS32(22, ctx->GetS32(18) + 80);
                        if (bl6162) goto L9;
                    }
                    ctx->SetS32(20, ctx->GetS32(18) + 112);
                    ctx->SetS32(21, ctx->GetS32(18) + 88);
                    ctx->SetS32(22, ctx->GetS32(18) + 80);
                    var bl6161 = 1 != 0;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28, ctx->GetU32(2));
                    if (bl6161) goto L9;
                }
            }
            // The fallback id is stored first, so it stays in object+28 when nothing below
            // replaces it.
            ctx->SetS32(2, -711196672);
            ctx->SetU64(2, ctx->GetU64(2) | 31669U);
            var bl6160 = ctx->GetU64(19) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28, ctx->GetU32(2));
            if (!(bl6160))
            {
                // Shortcut: a nonzero id at ((register 19)+56)+192 and then +28 replaces the
                // fallback and goes to L7; a zero final id also goes to L7, but a zero at +192
                // drops into the list walk.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192)));
                var bl6158 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(20, ctx->GetS32(18) + 112);
                if (!(bl6158))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28)));
                    ctx->SetS32(21, ctx->GetS32(18) + 88);
                    var bl6157 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(22, ctx->GetS32(18) + 80);
                    if (bl6157) goto L7;
                    var bl6156 = 1 != 0;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28, ctx->GetU32(2));
                    if (bl6156) goto L7;
                }
            }
            // Register 30 = sub_001D9E48(register 19) is the key; sub_0021B880 gets a container
            // word and the previous element, starting at 0, and yields elements into register 17.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x3235C0u);
            ctx->SetS32(16, 5308416);
            sub_001D9E48(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944412)));
            ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x3235D0u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_0021B880(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(20, ctx->GetS32(18) + 112);
            ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(21, ctx->GetS32(18) + 88);
            var current_m0_003233b8 = 1 != 0;
            ctx->SetS32(22, ctx->GetS32(18) + 80);
            if (current_m0_003233b8) goto L6;
            L5:
            ctx->SetU64(31, 0x3235F0u);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0021B880(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            L6:
            var bl6155 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, 5832704);
            if (bl6155) goto L8;
            var bl6154 = ctx->GetU64(17) == ctx->GetU64(19);
            // The container word is reloaded before every call because calls overwrite register 4.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944412)));
            if (bl6154) goto L5;
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56)));
            ctx->SetU64(31, 0x323610u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001D9E48(ctx, ram);
            var bl6153 = !(ctx->GetU64(2) == ctx->GetU64(30));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4294944412)));
            if (bl6153) goto L5;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 192)));
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L5;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28)));
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L5;
            // The first matching element's id goes to object+28 and the walk ends.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28, ctx->GetU32(2));
            L7:
            ctx->SetS32(2, 5832704);
            L8:
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28)));
            ctx->SetU64(31, 0x323644u);
            ctx->SetS32(4, ctx->GetS32(2) + -6384);
            sub_004128A0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32, ctx->GetU32(2));
            L9:
            ctx->SetS32(1, 1059454976);
            ctx->SetU64(1, ctx->GetU64(1) | 26214U);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 88, ctx->GetU32(0));
            ctx->SetS32(1, 1045168128);
            ctx->SetU64(1, ctx->GetU64(1) | 52429U);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 80, ctx->GetFpuBits(1));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 112, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetFpuBits(0));
            var bl6152 = 1 != 0;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8, ctx->GetFpuBits(0));
            if (bl6152) goto L10;
        }
        // Code not −1: sub_0034AE88 looks up the code in register 5 under a base built from
        // register 2; a zero result leaves object+28 and +32 untouched.
        ctx->SetU64(31, 0x323698u);
        ctx->SetS32(4, ctx->GetS32(2) + 19760);
        sub_0034AE88(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        var bl6151 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(4, ctx->GetS32(18) + 88);
        if (!(bl6151))
        {
            // A found record gives an id at +4 and, through +8, five words copied in order to
            // object+80..+96 (word 0 to +80, word 4 to +96). A zero id becomes the fallback before
            // sub_004128A0 fills object+32.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28, ctx->GetU32(3));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 88, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(2));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 84, ctx->GetFpuBits(0));
            var bl6150 = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 80, ctx->GetFpuBits(1));
            if (!(bl6150))
            {
                ctx->SetS32(2, -711196672);
                ctx->SetU64(2, ctx->GetU64(2) | 31669U);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 28, ctx->GetU32(2));
            }
            ctx->SetS32(4, 5832704);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28)));
            ctx->SetU64(31, 0x323700u);
            ctx->SetS32(4, ctx->GetS32(4) + -6384);
            sub_004128A0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 32, ctx->GetU32(2));
        }
        L10:
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        L11:
        ctx->SetS32(2, 5308416);
        ctx->SetS32(4, ctx->GetS32(2) + 19760);
        ctx->SetU64(31, 0x323718u);
        // Object+36 is cleared first so it stays zero when no entry is found; a found entry stores
        // its id there and copies its five words to object+128..+144.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60)));
        sub_0034AE88(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        var bl6149 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36, ctx->GetU32(0));
        if (!(bl6149))
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
            ctx->SetS32(4, ctx->GetS32(18) + 136);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 36, ctx->GetU32(3));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 136, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(2));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 132, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 128, ctx->GetFpuBits(1));
        }
        // A code of −1 or a zero id at object+36 leaves object+40 unchanged; otherwise
        // sub_004128A0 maps the id into object+40.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(2, -1);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60)));
        var bl6148 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        if (!(bl6148))
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 36)));
            var bl6147 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, 5832704);
            if (!(bl6147))
            {
                ctx->SetU64(31, 0x323788u);
                ctx->SetS32(4, ctx->GetS32(4) + -6384);
                sub_004128A0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 40, ctx->GetU32(2));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            }
        }
        // Same steps for record+64: id to object+44, five words to +176..+192, and sub_004128A0's
        // result to object+48.
        ctx->SetS32(3, 5308416);
        ctx->SetS32(4, ctx->GetS32(3) + 19760);
        ctx->SetU64(31, 0x3237A0u);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 64)));
        sub_0034AE88(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        var bl6146 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 44, ctx->GetU32(0));
        if (!(bl6146))
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4)));
            ctx->SetS32(4, ctx->GetS32(18) + 184);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 44, ctx->GetU32(3));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 184, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(2));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 180, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 176, ctx->GetFpuBits(1));
        }
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(2, -1);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64)));
        if (!(ctx->GetU64(3) == ctx->GetU64(2)))
        {
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44)));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                // Object+4 is cleared on every exit path, whatever the branch.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(4, 5832704);
                ctx->SetU64(31, 0x323814u);
                ctx->SetS32(4, ctx->GetS32(4) + -6384);
                sub_004128A0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 48, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(0));
            }
        }
        else Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(0));
        // Reloads every register saved in the prologue from the same frame offsets, then closes
        // the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        // Returns to the guest address in register 31, the caller's value just restored from the
        // frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
