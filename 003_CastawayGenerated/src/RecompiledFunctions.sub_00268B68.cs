/*
 * Steps a small state machine kept in the word at offset 12 of the object whose pointer arrives in
 * GPR4, using a shared block at 5308416 + 19760 (5328176, called "base" below) and a timer float
 * at object+16. It first checks the counter at base+512 and two flags in that block. If they do
 * not allow stepping, it clears the state and runs a reset sequence of calls. Otherwise it uses
 * state minus one to pick a handler from a six-entry jump table in guest RAM, and each handler may
 * change the state, the timer or bit 0 of a word at +672 of the pointer at base+464. Every path
 * except an unknown table target leaves through the shared epilogue, which restores the saved
 * registers and reports the return address to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// GPR29 is the stack pointer, GPR31 the return address, GPR4 the object pointer on entry;
    /// GPR17 keeps that pointer for the whole body, GPR16 holds the block address and GPR18 a
    /// result flag for the first handler.
    /// </summary>
    public static void sub_00268B68(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the body is skipped entirely, so no frame is built and
        // nothing here is restored.
        if (RuntimeDispatcher.CheckEntry(0x00268B68u, ctx, ram)) return;

        // Reserves a 160-byte frame: vector registers 16, 17 and 18 go to sp+128, +112 and +96,
        // the return address to sp+80 and float register 20 to sp+144, and they are read back at
        // L_11. The low bytes from sp+0 are scratch for the call in the first handler.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        ctx->SetS32(6, ctx->GetS32(2) + 19760);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        // GPR4 becomes the "may step" flag and starts at 0; it is set only by the range test
        // below.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(20));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 512u));
        // The counter at base+512 must be 3 or 4 for stepping. Examples: 4 makes r2 = 1, then 4 <
        // 3 fails, so GPR4 stays 1; 2 passes both tests, so GPR4 is cleared back to 0; 7 fails the
        // first test and GPR4 stays 0.
        ctx->SetU64(2, ctx->GetS64(5) < 5 ? 1UL : 0UL);
        bool eq2 = ctx->GetU64(2) == ctx->GetU64(0);
        // The state word is loaded before any branch so that the dispatch at L_0 can use it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        if (!eq2)
        {
            ctx->SetU64(2, ctx->GetS64(5) < 3 ? 1UL : 0UL);
            ctx->SetS32(4, 1);
            if (ctx->GetU64(2) != 0UL)
            {
                ctx->SetU64(4, ctx->GetU64(0));
            }
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
        }
        else
        {
            // A nonzero flag at base+1124 also forces state 0 and the reset sequence.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 1124u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
            }
            else
            {
                // A zero flag at base+1216 sends control to L_0. The state is turned into a table
                // index first, so state 3 gives index 2.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 1216u));
                bool branch9 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                if (branch9)
                {
                    goto L_0;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
            }
        }
        // Reset sequence: GPR16 becomes base, the timer at +16, the word at +40 and base+360 are
        // cleared, and three routines are called with the word at base+464 or at 5308416+19584.
        // Then two words at 4784128+8484 and +8488 are set to 1, and sub_002704D8 is called.
        ctx->SetS32(16, ctx->GetS32(16) + 19760);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 360u, ctx->GetU32(0));
        // Before each call GPR31 is given the address just past the call site, so the callee's
        // return report matches it.
        ctx->SetU64(31, 0x268BE8UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 464u));
        sub_00346220(ctx, ram);
        // GPR4 is an argument register the callee may overwrite, so the word at base+464 is loaded
        // again for the second call, whose second argument GPR5 is 0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 464u));
        ctx->SetU64(31, 0x268BF4UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00346590(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(31, 0x268C00UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19584u));
        sub_00345700(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(0));
        ctx->SetS32(3, 1);
        ctx->SetS32(4, 4784128);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8484u, ctx->GetU32(3));
        ctx->SetU64(31, 0x268C1CUL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8488u, ctx->GetU32(3));
        sub_002704D8(ctx, ram);
        int mipsBranchTaken168 = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        if (mipsBranchTaken168 != 0) goto L_11;
        L_0:
        ctx->SetU64(2, ctx->GetU64(3) < 6UL ? 1UL : 0UL);
        bool eq27 = ctx->GetU64(2) == ctx->GetU64(0);
        // GPR18 defaults to 0. Only the handler at L_1 sets it, and L_3 reads it.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        if (!eq27)
        {
            // Table address is 4980736 - 6192 = 4974544, and entries are 4 bytes wide. Index 2,
            // for example, reads the word at 4974552.
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -6192);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // Known target addresses map to labels in this body, with the compares split at
            // 2526704. Which state leads to which label depends on the table's contents in RAM.
            uint jumpTarget139 = ctx->GetU32(4);
            if (jumpTarget139 <= 2526704u)
            {
                switch (jumpTarget139)
                {
                case 2526284u:
                    goto L_1;
                case 2526640u:
                    goto L_4;
                case 2526704u:
                    goto L_6;
                }
            }
            else
            {
                switch (jumpTarget139)
                {
                case 2526812u:
                    goto L_7;
                case 2526972u:
                    goto L_8;
                case 2527028u:
                    goto L_9;
                }
            }
            // An unlisted target is handed to JumpIndirect, and this body returns without running
            // its own epilogue.
            RuntimeDispatcher.JumpIndirect(jumpTarget139, ctx, ram);
            return;
            L_1:
            ctx->SetS32(2, 5308416);
            ctx->SetU64(31, 0x268C58UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
            sub_002550D8(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // GPR16 is still 5308416 on this path, so GPR5 becomes base. The words at
                // base+400, +384 and +372 must all be nonzero, and so must field +20 of the
                // pointer stored at +372.
                ctx->SetS32(5, ctx->GetS32(16) + 19760);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 400u));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 384u));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 372u));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                            bool eq400 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 5308416);
                            if (!eq400)
                            {
                                // The pointer is read from 5308416 - 22912 (the wrapped offset). A
                                // nonzero word at its +212 stops the handler.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 212u));
                                bool ne432 = !(ctx->GetU64(4) == ctx->GetU64(0));
                                ctx->SetS32(2, 5767168);
                                if (!ne432)
                                {
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
                                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294947552u));
                                    ctx->SetFpuBits(20, ctx->GetU32(0));
                                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                                    bool ne480 = !ctx->Cop1Condition;
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetFpuBits(0));
                                    if (!ne480)
                                    {
                                        // Calls sub_0011D0B8 with the stack buffer at sp and the
                                        // address at field +20 plus 272. Afterwards four floats at
                                        // sp+48 to sp+60 are examined.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 372u));
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                                        ctx->SetU64(31, 0x268CD8UL);
                                        ctx->SetS32(5, ctx->GetS32(5) + 272);
                                        sub_0011D0B8(ctx, ram);
                                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                                        ctx->SetS32(2, ctx->GetS32(29) + 48);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, ctx->GetFpuBits(20));
                                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                        // GPR18 ends as 0 only if the four floats are 0, 0, 0 and
                                        // 1065353216 as IEEE single (1.0). Any other value sets it
                                        // to 1; for example, 0.5 at sp+52 jumps to L_2 with 1.
                                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(20));
                                        bool ne504 = !ctx->Cop1Condition;
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(20));
                                        if (!ne504)
                                        {
                                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
                                            if (!ctx->Cop1Condition)
                                            {
                                                ctx->SetS32(3, 1);
                                                goto L_2;
                                            }
                                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[20]);
                                            if (!ctx->Cop1Condition)
                                            {
                                                ctx->SetS32(3, 1);
                                                goto L_2;
                                            }
                                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                                            ctx->SetS32(1, 1065353216);
                                            ctx->SetFpuBits(0, ctx->GetU32(1));
                                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                                            bool ne555 = ctx->Cop1Condition;
                                            ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                                            if (ne555) goto L_3;
                                        }
                                        // Reached when the float at sp+48 is nonzero.
                                        ctx->SetS32(3, 1);
                                        L_2: ;
                                        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            L_3:
            bool eq571 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(2, 6);
            if (eq571)
            {
                goto L_10;
            }
            ctx->SetS32(16, ctx->GetS32(16) + 19760);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 360u, ctx->GetU32(0));
            ctx->SetU64(31, 0x268D64UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 464u));
            sub_00346220(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 464u));
            ctx->SetU64(31, 0x268D70UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00346590(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetU64(31, 0x268D7CUL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19584u));
            sub_00345700(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(0));
            ctx->SetS32(4, 1);
            ctx->SetS32(6, 4784128);
            ctx->SetS32(2, 4784128);
            // The counter at base+512 is read before the two flag stores. sub_002704D8 is called
            // only when the counter equals 2; otherwise control goes to L_10.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u));
            ctx->SetS32(3, 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8484u, ctx->GetU32(4));
            bool ne674 = !(ctx->GetU64(5) == ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8488u, ctx->GetU32(4));
            if (ne674)
            {
                goto L_10;
            }
            ctx->SetU64(31, 0x268DA8UL);
            sub_002704D8(ctx, ram);
            int mipsBranchTaken705 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            if (mipsBranchTaken705 != 0) goto L_11;
            // Calls sub_00269B40 with the object, the word at base+464 and the word at
            // 5308416+19584. A nonzero result gives state 3; a zero result gives state 0, clears
            // base+360 and calls sub_00346220. Both then clear +40.
            L_4:
            ctx->SetS32(16, ctx->GetS32(16) + 19760);
            ctx->SetS32(2, 5308416);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19584u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x268DC8UL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 464u));
            sub_00269B40(ctx, ram);
            bool eq704 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 3);
            if (!eq704)
            {
                int mipsBranchTaken736 = 1;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
                if (mipsBranchTaken736 != 0) goto L_736;
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 360u, ctx->GetU32(0));
            ctx->SetU64(31, 0x268DE8UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 464u));
            sub_00346220(ctx, ram);
            L_736:
            int mipsBranchTaken793 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 40u, ctx->GetU32(0));
            if (mipsBranchTaken793 != 0) goto L_10;
            // A zero pointer at base+464 ends the handler unchanged. For field +688 of that
            // pointer, GPR2 is 1 when the field is nonzero and not 8, so the handler goes on only
            // for 0, 1 or 8. Example: 5 gives GPR2 = 1 and 5 ^ 1 = 4, so it returns.
            L_6:
            ctx->SetS32(16, ctx->GetS32(16) + 19760);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 464u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                goto L_11;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 688u));
            bool eq837 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!eq837)
            {
                ctx->SetU64(2, ctx->GetU64(3) ^ 8UL);
                ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
            }
            bool eq857 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(3) ^ 1UL);
            if (!eq857 && !(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                goto L_11;
            }
            // Sets state 4 and passes 0.0 in float register 12, along with the pointer from
            // base+464, to sub_003464D8.
            ctx->SetS32(2, 4);
            ctx->SetFpuBits(12, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
            ctx->SetU64(31, 2526776UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 464u));
            sub_003464D8(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 464u));
            // ANDing with -2 clears bit 0 of the word at +672. The timer gets 1092616192 as IEEE
            // single (10.0).
            ctx->SetS32(3, -2);
            ctx->SetS32(1, 1092616192);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 672u));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 672u, ctx->GetU32(2));
            int mipsBranchTaken929 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetFpuBits(0));
            if (mipsBranchTaken929 != 0) goto L_10;
            L_7:
            ctx->SetS32(2, ctx->GetS32(16) + 19760);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 464u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 688u));
            bool eq941 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!eq941)
            {
                ctx->SetU64(2, ctx->GetU64(3) ^ 8UL);
                ctx->SetU64(5, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
            }
            bool eq957 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(3) ^ 2UL);
            if (!eq957)
            {
                bool eq968 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!eq968)
                {
                    ctx->SetS32(3, 6);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 700u, ctx->GetU32(2));
                    int mipsBranchTaken984 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(3));
                    if (mipsBranchTaken984 != 0) goto L_10;
                }
            }
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 212u));
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                goto L_11;
            }
            ctx->SetS32(2, 5767168);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16u));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294947552u));
            ctx->SetFpuBits(2, ctx->GetU32(0));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
            bool ne1013 = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetFpuBits(0));
            // If the timer did not drop below 0, the handler stops here with the reduced value
            // stored.
            if (ne1013)
            {
                goto L_10;
            }
            // Once below 0, the timer is set to 0 and sub_002701F0 receives the object, the word
            // at base+464 and the word at 5308416+19584. A nonzero result gives state 5.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetFpuBits(2));
            ctx->SetS32(2, ctx->GetS32(16) + 19760);
            ctx->SetS32(3, 5308416);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 464u));
            ctx->SetU64(31, 0x268EECUL);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 19584u));
            sub_002701F0(ctx, ram);
            bool eq1040 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5);
            if (eq1040)
            {
                goto L_10;
            }
            int mipsBranchTaken1045 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
            if (mipsBranchTaken1045 != 0) goto L_10;
            // A zero pointer returns unchanged. A field +688 of 0 or 8 sets state 6; any other
            // value leaves the state as it is.
            L_8:
            ctx->SetS32(2, ctx->GetS32(16) + 19760);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 464u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
                goto L_11;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 688u));
            bool eq1079 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!eq1079)
            {
                ctx->SetU64(2, ctx->GetU64(2) ^ 8UL);
                ctx->SetU64(5, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
            }
            bool ne1103 = !(ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            if (ne1103)
            {
                goto L_11;
            }
            ctx->SetS32(2, 6);
            int mipsBranchTaken1115 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(2));
            if (mipsBranchTaken1115 != 0) goto L_11;
            // Clears bit 0 of +672 on the pointer at base+464, then sets state 0 and base+360 to
            // 0.
            L_9:
            ctx->SetS32(5, ctx->GetS32(16) + 19760);
            ctx->SetS32(4, -2);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 464u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 672u));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 672u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
            int mipsBranchTaken1177 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 360u, ctx->GetU32(0));
            if (mipsBranchTaken1177 != 0) goto L_10;
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 360u, ctx->GetU32(0));
        // Paths that already restored vector register 16 jump past this to L_11.
        L_10:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        L_11:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // The calls overwrote GPR31, so the saved return address is reloaded and handed to
        // OnReturn after the frame is released.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
