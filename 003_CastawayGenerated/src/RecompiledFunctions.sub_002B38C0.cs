/*
 * Selects and runs one handler for the object passed in register 4, choosing it through an
 * eleven-entry jump table indexed by the first word of the record passed in register 5. Registers
 * 16 and 17 hold that object and record for the whole body. The 64-byte frame holds their saved
 * copies, the saved return address, and a scratch word at offset 0 that two handlers pass to
 * sub_002B3C58 and then read back. One handler reads a 20-byte entry chosen by field 184 and
 * dispatches a second time through a six-entry table. Register 2 returns 0 for a null record, a
 * selector of 11 or more, or the table entry for L_002B3C3C; it returns sub_002B5010's result for
 * that handler and 1 for the others.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002B38C0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the method returns before any frame is
        // set up or any register is changed.
        if (RuntimeDispatcher.CheckEntry(0x002B38C0, ctx, ram))
        {
            return;
        }
        // Frame layout: saved register 16 at offset 48, saved register 17 at offset 32, the return
        // address at offset 16, and a scratch word at offset 0.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + unchecked((uint)(48)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + unchecked((uint)(32)), ctx->GetVec(17));
        // Registers 16 and 17 are restored from the frame on exit, so they keep the object and
        // record across every call below.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        // The return address is stored before the null test acts, because the early exit at
        // L_002B3C3C still reloads it from offset 16.
        var cond0 = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + unchecked((uint)(16)), (ulong)ctx->GetU64(31));
        if (cond0) { goto L_002B3C3C; }
        // The selector is compared unsigned, so a negative word also counts as out of range. Any
        // value from 0 to 10 is scaled by 4 into the table at 0x004D0000 - 10384; for example,
        // selector 3 reads the word at 0x004CD77C.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 11ul ? 1 : 0));
        // The compare result is taken before register 2 is overwritten with the table's upper half
        // on the next line.
        var cond1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(0x004D0000));
        if (cond1) { goto L_002B3C3C; }
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -10384));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
        // Each case value is the address its label is named after; for example, 2832644 is
        // 0x2B3904. A table word matching none of them goes to the dispatcher, and this method
        // returns right after.
        switch (ctx->GetU32(4))
        {
            case 2832644: goto L_002B3904;
            case 2832708: goto L_002B3944;
            case 2832732: goto L_002B395C;
            case 2832908: goto L_002B3A0C;
            case 2833028: goto L_002B3A84;
            case 2833252: goto L_002B3B64;
            case 2833320: goto L_002B3BA8;
            case 2833452: goto L_002B3C2C;
            case 2833468: goto L_002B3C3C;
        }
        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
        return;
        L_002B3904:
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B390C)));
        sub_002E8CD0(ctx, ram);
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3914)));
        // Field 832 is cleared before sub_002E92C8 runs. The L_002B3B2C path sets the same field
        // to 1 instead.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(832)), ctx->GetU32(0));
        sub_002E92C8(ctx, ram);
        ctx->SetS32(4, (int)(0x004D0000));
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3930)));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + -18312));
        sub_00279D38(ctx, ram);
        ctx->SetS32(4, (int)(0x048A0000));
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B393C)));
        // The argument is built as an upper half with the low 16 bits ORed in, giving 0x048AE94F.
        // The L_002B3BA8 handler passes the same value.
        ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 59727ul));
        sub_002E90C0(ctx, ram);
        goto L_002B3A68;
        L_002B3944:
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3954)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_002B3FA0(ctx, ram);
        goto L_002B3A68;
        L_002B395C:
        ctx->SetU64(6, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B396C)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_002B3C58(ctx, ram);
        // Field 244 selects the branch. When it is nonzero, the scratch value is subtracted from
        // sub_0034B3F8's result. When it is zero, the value is added instead, after a
        // word-to-single-to-word round trip.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(244))));
        var cond2 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
        if (cond2) { goto L_002B39E0; }
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3980)));
        sub_0034B3F8(ctx, ram);
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3988)));
        // Register 2 here is sub_0034B3F8's result. The difference becomes the argument for
        // sub_0034B430.
        ctx->SetS32(4, (int)(ctx->GetS32(2) - ctx->GetS32(17)));
        sub_0034B430(ctx, ram);
        // 0xADC90000 ORed with 41780 gives a low word of 0xADC9A334.
        ctx->SetS32(4, unchecked((int)0xADC90000));
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3994)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 41780ul));
        sub_002E90C0(ctx, ram);
        goto L_002B3A38;
        L_002B39E0: { }
        // mtc1
        ctx->SetFpuBits(0, (uint)(ctx->GetU64(17)));
        // The count is converted to single precision and back to a word, so any value that a
        // single cannot hold exactly, such as 16777217, comes out as 16777216.
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        // cvt.w.s
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        // mfc1
        ctx->SetS32(17, (int)ctx->GetFpuBits(1));
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B39B8)));
        sub_0034B3F8(ctx, ram);
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B39C0)));
        ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(17)));
        sub_0034B430(ctx, ram);
        ctx->SetS32(4, (int)(0x590D0000));
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B39CC)));
        // 0x590D0000 ORed with 14928 gives 0x590D3A50.
        ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 14928ul));
        sub_002E90C0(ctx, ram);
        L_002B3A38:
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B39D4)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_002B2288(ctx, ram);
        // sub_002B2288's return value is kept in field 564. Field 576 holds an optional pointer,
        // and the rest of this block runs only when it is non-null.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(576))));
        var cond3 = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(564)), ctx->GetU32(2));
        if (cond3) { goto L_002B3A68; }
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B39EC)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_002974B8(ctx, ram);
        // The pointer is reloaded because register 4 is not preserved across sub_002974B8.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(576))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + unchecked((uint)(172))));
        var cond4 = ctx->GetU64(2) == ctx->GetU64(0);
        if (cond4) { goto L_002B3A68; }
        // Word 172 of the pointed-to object is cleared, but only when it is not already zero.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + unchecked((uint)(172)), ctx->GetU32(0));
        L_002B3A68:
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3A04)));
        // Both handlers that reach this point call sub_0032BD38 with a zero first argument, then
        // return 1.
        ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0032BD38(ctx, ram);
        L_002B3A6C: { }
        // Register 2 is set to 1 as the return value, and control goes to the shared epilogue.
        var cond5 = (1 != 0);
        ctx->SetS32(2, 1);
        if (cond5) { goto L_002B3B88; }
        L_002B3A0C: { }
        // Same call as the L_002B395C handler, with the same three values passed in a different
        // order of setup.
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3A1C)));
        ctx->SetU64(6, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_002B3C58(ctx, ram);
        // When field 244 is zero, the scratch word gets the word-to-single-to-word round trip in
        // place in the frame. Either way, register 4 ends up holding field 576.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(244))));
        var cond6 = ctx->GetU64(2) == ctx->GetU64(0);
        if (cond6) { goto L_002B3A48; }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(576))));
        goto L_002B3A60;
        L_002B3A48: { }
        ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        // cvt.w.s
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        // swc1
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetFpuBits(1));
        // lw
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(576))));
        L_002B3A60: { }
        var cond7 = ctx->GetU64(4) == ctx->GetU64(0);
        if (cond7) { goto L_002B3AF4; }
        // lw
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(572))));
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3A50)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_002974B8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(576))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + unchecked((uint)(172))));
        // The scratch word is collapsed to a flag: it becomes 1 when the word is nonzero and 0
        // otherwise, with negative words also counting as nonzero. Word 172 of the pointed-to
        // object is written only if it differs from that flag.
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
        var cond8 = ctx->GetU64(2) == ctx->GetU64(3);
        if (cond8) { goto L_002B3AF4; }
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + unchecked((uint)(172)), ctx->GetU32(2));
        L_002B3AF4: { }
        // lw
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + unchecked((uint)(16))));
        ctx->SetS32(4, (int)(0x004D0000));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3A7C)));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + -10424));
        sub_0032BD38(ctx, ram);
        var cond9 = (1 != 0);
        ctx->SetS32(2, 1);
        if (cond9) { goto L_002B3B88; }
        L_002B3A84: { }
        // Field 184 is zeroed before the test on field 196, so when field 196 is zero and
        // sub_003C0540 is skipped, the entry index read below is 0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(196))));
        var cond10 = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(184)), ctx->GetU32(0));
        if (cond10) { goto L_002B3A5C; }
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3A98)));
        sub_003C0540(ctx, ram);
        L_002B3A5C: { }
        // lw
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(184))));
        // addiu
        ctx->SetS32(4, (int)(20));
        // lw
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(176))));
        // Field 184 is multiplied by 20 to reach an entry in the array whose base is in field 176;
        // for example, an index of 2 selects base + 40. LO and HI receive the 64-bit product as a
        // multiply leaves them.
        unchecked
        {
            long mult0 = ((long)(int)((int)(uint)(ctx->GetU64(2)))) * ((long)(int)((int)(uint)(ctx->GetU64(4))));
            ctx->LO = (ulong)(int)(mult0);
            ctx->HI = (ulong)(int)(mult0 >> 32);
            ctx->SetS32(2, (int)(mult0));
        }
        // Fields 196 and 200 are cleared whichever entry is chosen.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(196)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(200)), ctx->GetU32(0));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        // lw
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
        // The first word of the entry is tested unsigned against 6. Values 6 and above skip
        // straight to L_002B3B2C, and lower values index the table at 0x004D0000 - 10336.
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 6ul ? 1 : 0));
        var cond11 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)(0x004D0000));
        if (cond11) { goto L_002B3B2C; }
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -10336));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
        switch (ctx->GetU32(4))
        {
            case 2833116: goto L_002B3ADC;
            case 2833136: goto L_002B3AF0;
            case 2833156: goto L_002B3B04;
            case 2833172: goto L_002B3B14;
            case 2833188: goto L_002B3B24;
            case 2833196: goto L_002B3B2C;
        }
        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
        return;
        // Two cases share sub_002B11B0 and differ only in the second argument, 1 or 5. The other
        // handlers pass only the object.
        L_002B3ADC:
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3AE8)));
        ctx->SetS32(5, (int)(1));
        sub_002B11B0(ctx, ram);
        goto L_002B3B2C;
        L_002B3AF0:
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3AFC)));
        ctx->SetS32(5, (int)(5));
        sub_002B11B0(ctx, ram);
        goto L_002B3B2C;
        L_002B3B04:
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3B0C)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_002B1488(ctx, ram);
        goto L_002B3B2C;
        L_002B3B14:
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3B1C)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_002B1630(ctx, ram);
        goto L_002B3B2C;
        L_002B3B24:
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3B2C)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_002B1840(ctx, ram);
        L_002B3B2C:
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3B34)));
        sub_002E8CD0(ctx, ram);
        ctx->SetS32(3, (int)(1));
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3B40)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(832)), ctx->GetU32(3));
        sub_002E92C8(ctx, ram);
        ctx->SetS32(4, (int)(0x004D0000));
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + -18312));
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3B5C)));
        ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00279D38(ctx, ram);
        var cond13 = (1 != 0);
        ctx->SetS32(2, 1);
        if (cond13) { goto L_002B3B88; }
        L_002B3B64: { }
        // lw
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(576))));
        var cond14 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 3);
        if (cond14) { goto L_002B3A6C; }
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + unchecked((uint)(184)), ctx->GetU32(2));
        // lw
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + unchecked((uint)(12))));
        var cond15 = ctx->GetU64(2) == ctx->GetU64(0);
        if (cond15) { goto L_002B3A6C; }
        // lw
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        var cond16 = ctx->GetU64(2) == ctx->GetU64(0);
        if (cond16) { goto L_002B3A6C; }
        // lw
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + unchecked((uint)(4))));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(568)), ctx->GetU32(2));
        // lw
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(17) + unchecked((uint)(12))));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        var cond17 = (1 != 0);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(572)), ctx->GetU32(4));
        if (cond17) { goto L_002B3A6C; }
        L_002B3BA8: { }
        ctx->SetS32(4, (int)(0x048A0000));
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3BB4)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 59727ul));
        sub_002E90C0(ctx, ram);
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3BBC)));
        sub_002E8CD0(ctx, ram);
        // A value of exactly 200 in field 780 takes the reset path, which clears field 832 and
        // calls sub_00279D38. Any other value, including 600, takes the setup path at L_00402A08.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(780))));
        ctx->SetS32(2, (int)(200));
        var cond18 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(2, (int)(0x004A0000));
        if (cond18) { goto L_00402A08; }
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3BD4)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(832)), ctx->GetU32(0));
        sub_002E92C8(ctx, ram);
        ctx->SetS32(4, (int)(0x004D0000));
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + -18312));
        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3BF0)));
        ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00279D38(ctx, ram);
        goto L_00402A14;
        L_00402A08: { }
        ctx->SetS32(3, (int)(0x004D0000));
        // lw
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + unchecked((uint)(-26544))));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + -3976));
        ctx->SetS32(2, (int)(600));
        ctx->SetS32(5, (int)(10));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(780)), ctx->GetU32(2));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(820)), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(176)), ctx->GetU32(3));
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3C24)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + unchecked((uint)(180)), ctx->GetU32(5));
        sub_002C01F0(ctx, ram);
        L_00402A14: { }
        var cond19 = (1 != 0);
        ctx->SetS32(2, 1);
        if (cond19) { goto L_002B3B88; }
        L_002B3C2C: { }
        ctx->SetU64(31, (ulong)(unchecked((int)0x002B3C34)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // Register 2 keeps sub_002B5010's result as the return value. Register 16 is reloaded
        // here, so the jump skips the second reload at L_002B3B88.
        sub_002B5010(ctx, ram);
        var cond20 = (1 != 0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + unchecked((uint)(48))));
        if (cond20) { goto L_002B3B94; }
        L_002B3C3C: { }
        // Reached for a null record, a selector of 11 or more, or a table word equal to this
        // label's address; each returns 0.
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        L_002B3B88: { }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + unchecked((uint)(48))));
        L_002B3B94: { }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + unchecked((uint)(32))));
        // The restores run in reverse of the prologue. Freeing the 64-byte frame comes last, and
        // control then passes to the restored return address.
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + unchecked((uint)(16)))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
