/*
 * Runs a guarded update on the object whose pointer arrives in register 4, using the emulated
 * registers in ctx and memory in ram. After RuntimeDispatcher.CheckEntry it saves registers 16 to
 * 19, register 31 and FPU register 20 in a 144-byte frame, and the shared exit at the end restores
 * them. Flag words at offsets 1708, 1712 and 1972, the word at 196 and a call to sub_0010C888 can
 * end it early. If bit 0 of offset 1712 is set, it calls sub_001C0238 and sub_0040D9C0, then
 * clears that bit. Otherwise it takes results of sub_0047DC18 modulo 100 and modulo a running
 * total to pick one of five codes for the same two calls. On the paths that reach sub_003F19B0, a
 * non-zero result is configured by three calls and gets its byte at offset 17 set to 1.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_0010FF10(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the method returns at once, before any frame is built.
        if (RuntimeDispatcher.CheckEntry(0x0010FF10, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        // Register 0 serves as the zero operand throughout, so this copies the object pointer into
        // register 17 for the rest of the method.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(20));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708u));
        ctx->SetU64(2, ctx->GetU64(2) & 8192UL);
        bool bne2h71 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The saved register 16 is reloaded before each early exit here and at the later ones,
        // because the shared exit at L1593 restores only registers 17 to 19, 31 and FPU 20.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        if (bne2h71) goto L1593;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
        ctx->SetS32(2, 16);
        if (ctx->GetU64(3) == ctx->GetU64(2)) goto L1593;
        ctx->SetU64(31, 1113944UL);
        sub_0010C888(ctx, ram);
        bool bne2h16 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        if (bne2h16) goto L1592;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1972u));
        ctx->SetS32(16, 1);
        bool beq2092 = ctx->GetU64(2) == ctx->GetU64(16);
        ctx->SetS32(2, 67108864);
        if (beq2092) goto L1631;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708u));
        ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto L1631;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1712u));
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        bool beq2110 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 6 points at stack+32, the slot where sub_001C0238 is given room for its output;
        // stack+32 is later dereferenced twice to get the argument for sub_0040D9C0.
        ctx->SetS32(6, ctx->GetS32(29) + 32);
        if (beq2110) goto L1605;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1640u));
        ctx->SetS32(7, ctx->GetS32(29) + 36);
        ctx->SetU64(31, 1114020UL);
        ctx->SetS32(16, 5767168);
        sub_001C0238(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(4, ctx->GetS32(16) + 21856);
        ctx->SetU64(31, 1114040UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        sub_0040D9C0(ctx, ram);
        bool beq21A8 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        // A zero result from sub_0040D9C0 leaves bit 0 of offset 1712 set and exits without
        // reaching L1617.
        if (beq21A8) goto L1592;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1712u));
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | 65534UL);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 1640u, (byte)(uint)ctx->GetU32(0));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        const bool b221f = true;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1712u, ctx->GetU32(3));
        if (b221f) goto L1617;
    L1605:
        ctx->SetU64(2, ctx->GetU64(3) & 4096UL);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto L1631;
        ctx->SetU64(31, 1114096UL);
        sub_0047DC18(ctx, ram);
        ctx->SetS32(3, 100);
        ctx->SetS32(5, 4849664);
        int num1 = ctx->GetS32(2);
        int den1 = ctx->GetS32(3);
        // The divide is emulated so that a zero divisor never throws: LO becomes 1 for a negative
        // dividend or -1 otherwise, and HI keeps the dividend.
        if (den1 == 0)
        {
            ctx->LO = (ulong)(num1 < 0 ? 1L : -1L);
            ctx->HI = (ulong)num1;
        }
        else if (num1 == int.MinValue && den1 == -1)
        {
            // int.MinValue / -1 throws OverflowException in C#, so the quotient is set directly to
            // the sign-extended minimum and the remainder to 0.
            ctx->LO = 0xFFFFFFFF80000000UL;
            ctx->HI = 0UL;
        }
        else
        {
            // C# truncates toward zero, for example -250 / 100 gives LO = -2 and HI = -50, and
            // 1234 / 100 gives HI = 34.
            ctx->LO = (ulong)(num1 / den1);
            ctx->HI = (ulong)(num1 % den1);
        }
        // Break with code 7 runs only after LO and HI are set; with a divisor of 100 it is never
        // reached here.
        if (ctx->GetU64(3) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 30972u));
        ctx->SetU64(4, ctx->HI);
        // The method continues only when the remainder is below the word at register 5 + 30972;
        // for example a remainder of 34 against 50 continues, and 60 exits.
        ctx->SetU64(4, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
        bool beq2238 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 4849664);
        if (beq2238) goto L1631;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30976u));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(3) | 4096UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1708u, ctx->GetU32(3));
        // Register 18 defaults to 19, which stays in effect if the scan below yields index 5.
        ctx->SetS32(18, 19);
        ctx->SetU64(31, 1114172UL);
        // The word from +30976 is stored at stack+0; it is the first of the five words scanned
        // after the second divide.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        sub_002537D0(ctx, ram);
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 4u));
        ctx->SetU64(3, ctx->GetU64(0) < ctx->GetU64(3) ? 1UL : 0UL);
        bool beq2284 = ctx->GetU64(3) == ctx->GetU64(16);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (beq2284) goto L1608;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708u));
        ctx->SetU64(2, ctx->GetU64(2) & 2048UL);
        // The flag is captured before register 2 is reloaded with stack+0, which both targets
        // need.
        bool bne22C0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (bne22C0) goto L1608;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1716u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // Tests bit 9 of the word that the pointer at offset 1716 refers to.
        ctx->SetS32(2, ctx->GetS32(2) >> 9);
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        bool beq22F0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (beq22F0) goto L1606;
    L1608:
        const bool b2327 = true;
        // On L1608, stack+4 repeats stack+0. On L1606 it is stack+0 plus the word at +30980.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
        if (b2327) goto L1609;
    L1606:
        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30980u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
    L1609:
        ctx->SetS32(3, 4849664);
        // Stack slots 8, 12 and 16 become running totals: each adds one word from +30984, +30988
        // and +30992 to the slot before. For example 20, 20, then adding 10, 15 and 5 gives 30, 45
        // and 50.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 30984u));
        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30988u));
        ctx->SetS32(5, 4849664);
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 30992u));
        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(4));
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
        ctx->SetU64(31, 1114316UL);
        ctx->SetS32(19, 5767168);
        sub_0047DC18(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        // Registers 6 and 7 are set here for the call at L1623, and register 4 starts the scan
        // index at 0.
        ctx->SetS32(6, ctx->GetS32(29) + 32);
        ctx->SetS32(7, ctx->GetS32(29) + 40);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        int num2 = ctx->GetS32(2);
        int den2 = ctx->GetS32(3);
        if (den2 == 0)
        {
            ctx->LO = (ulong)(num2 < 0 ? 1L : -1L);
            ctx->HI = (ulong)num2;
        }
        else if (num2 == int.MinValue && den2 == -1)
        {
            ctx->LO = 0xFFFFFFFF80000000UL;
            ctx->HI = 0UL;
        }
        else
        {
            ctx->LO = (ulong)(num2 / den2);
            ctx->HI = (ulong)(num2 % den2);
        }
        // Here the divisor is the total in stack+16, so a zero total sets LO and HI as above and
        // then calls Break.
        if (ctx->GetU64(3) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7u);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(5, ctx->HI);
        // The scan stops at the first slot not below the remainder. With slots 20, 20, 30, 45, 50
        // and remainder 37, slots 0 to 2 are below and the index stops at 3.
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(5) ? 1UL : 0UL);
        bool beq23A8 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(29) + ctx->GetU64(0));
        if (beq23A8) goto L1620;
        ctx->SetS32(4, ctx->GetS32(4) + 1);
    L1643:
        ctx->SetU64(2, ctx->GetS64(4) < 5L ? 1UL : 0UL);
        bool beq23C8 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        if (beq23C8) goto L1620;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(5) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L1620;
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        goto L1643;
    L1620:
        ctx->SetU64(2, ctx->GetU64(4) < 5UL ? 1UL : 0UL);
        bool beq23A0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4849664);
        if (beq23A0) goto L1622;
        // An index below 5 selects a word from the table at register 2 + 30640, at index times 4.
        ctx->SetS32(3, (int)((uint)(int)(ctx->GetU32(4) << 2)));
        ctx->SetS32(2, ctx->GetS32(2) + 30640);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // Each known table entry sets register 18 to one code and joins L1623. Any other value
        // goes to JumpIndirect and returns without restoring the saved registers.
        switch (ctx->GetU32(4))
        {
            case 0x00110140: goto L_00110140;
            case 0x00110148: goto L_00110148;
            case 0x00110150: goto L_00110150;
            case 0x00110158: goto L_00110158;
            case 0x00110160: goto L_00110160;
            default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
        }
    L_00110140:
        const bool b2427 = true;
        ctx->SetS32(18, 19);
        if (b2427) goto L1623;
    L_00110148:
        const bool b2441 = true;
        ctx->SetS32(18, 24);
        if (b2441) goto L1623;
    L_00110150:
        const bool b245B = true;
        ctx->SetS32(18, 25);
        if (b245B) goto L1623;
    L_00110158:
        const bool b2475 = true;
        ctx->SetS32(18, 71);
        if (b2475) goto L1623;
    L_00110160:
        ctx->SetS32(18, 72);
    L1622:
    L1623:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 144u));
        // The chosen code in register 18 becomes the second argument to sub_001C0238.
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 1114484UL);
        ctx->SetS32(16, ctx->GetS32(19) + 21856);
        sub_001C0238(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1114500UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        sub_0040D9C0(ctx, ram);
        // The result is captured before register 2 is reloaded with stack+32, which both branches
        // dereference.
        bool bne2560 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        if (bne2560) goto L1615;
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1114520UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        sub_004128A0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1712u));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 1640u, (byte)(uint)ctx->GetU32(18));
        ctx->SetU64(3, ctx->GetU64(3) | 1UL);
        const bool b2598 = true;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1712u, ctx->GetU32(3));
        if (b2598) goto L1631;
    L1615:
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 1114560UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        sub_004127D8(ctx, ram);
    L1617:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(5, 256);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        ctx->SetS32(7, -1);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // FPU register 12 is loaded by moving an integer bit pattern through register 1.
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(31, 1114600UL);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_003F19B0(ctx, ram);
        // Register 16 keeps the result of sub_003F19B0 for the null check and as the object passed
        // to the three calls below.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(19) + 21856);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(6, 1);
        ctx->SetU64(31, 1114624UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        sub_0040DD78(ctx, ram);
        ctx->SetS32(2, 4849664);
        bool beq25D8 = ctx->GetU64(16) == ctx->GetU64(0);
        // FPU register 20 takes a word from register 2 + 30884 and is later copied into FPU 13 for
        // sub_00403C28; the method saved it in the prologue and restores it on exit.
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30884u));
        if (beq25D8) goto L1632;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        ctx->SetS32(6, 1);
        ctx->SetS32(1, 953221120);
        ctx->SetU64(1, ctx->GetU64(1) | 46871UL);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1114668UL);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        // Each of the three calls gets the word at offset 148 plus 924 in register 4 and the
        // result from sub_003F19B0 in register 5.
        sub_00403940(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        ctx->SetS32(6, 5963776);
        ctx->SetS32(6, ctx->GetS32(6) + 31784);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1114692UL);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_00403E60(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
        ctx->SetFpuBits(13, ctx->GetFpuBits(20));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, ctx->GetU64(1) | 55050UL);
        ctx->SetFpuBits(14, ctx->GetU32(1));
        ctx->SetU64(31, 1114732UL);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_00403C28(ctx, ram);
        ctx->SetS32(2, 1);
        // After the configuration calls, the byte at offset 17 of that result is set to 1.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 17u, (byte)(uint)ctx->GetU32(2));
    L1631:
    L1632:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
    L1592:
    L1593:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // The saved register 31 is handed to OnReturn after the 144-byte frame is released.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
