/*
 * Advances a state machine kept in an object passed in register 4, whose state word sits at offset
 * 284. Nothing happens when a word at offset 332 of a structure reached through a global pointer
 * is nonzero and not 3. Otherwise states 5 through 11 index a seven-entry table of code addresses,
 * each resolved to one of six targets, one of which simply exits; other states leave the object
 * unchanged. The handlers count down a float at offset 300, test words at offsets 288, 292, 296
 * and 304, branch on helper results returned in register 2, and write the next state (4, 6, 7, 10
 * or 11). Every path that ends at the shared tail restores register 16 and the return address from
 * a 32-byte frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002C3C38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C3C38u, ctx, ram)) return;
        // The frame keeps register 16's 128 bits at offset 16 and the return address at offset 0;
        // handler paths reload register 16 themselves before the shared tail reloads register 31.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 4 ends as 1 only when the word at offset 332 is nonzero and differs from 3,
        // since the XOR with 3 is zero only for 3; for example 3 gives 0 and the state machine
        // runs, while 2 gives 1 and the method returns.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20252U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 332U));
        bool Cond_6 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!Cond_6)
        {
            ctx->SetU64(2, ctx->GetU64(2) ^ 3UL);
            ctx->SetU64(4, (uint)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
        }
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        }
        else
        {
            // Subtracting 5 and comparing unsigned maps states 5 to 11 onto indices 0 to 6, while
            // states below 5 wrap to large values and, like states above 11, exit with no change;
            // for example state 8 gives index 3 and reads the table at base plus 12.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 284U));
            ctx->SetS32(4, ctx->GetS32(2) + -5);
            ctx->SetU64(3, (uint)((ctx->GetU64(4) < 7UL) ? 1 : 0));
            bool Cond_7 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (!Cond_7)
            {
                // The index is scaled by 4 and added to a fixed table address; the word loaded
                // there is a code address that the switch turns into a label.
                ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + -672);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint Switch_1 = ctx->GetU32(4);
                if (Switch_1 <= 2899344U)
                {
                    switch (Switch_1)
                    {
                        case 2899096U: goto L_L0;
                        case 2899320U: goto L_L2;
                        case 2899344U: goto L_L3;
                    }
                }
                else
                {
                    switch (Switch_1)
                    {
                        case 2899420U: goto L_L4;
                        case 2899500U: goto L_L5;
                        case 2899568U: goto L_L8;
                    }
                }
                // A table entry matching none of the six targets is handed to the dispatcher, and
                // this method returns straight after.
                RuntimeDispatcher.JumpIndirect(Switch_1, ctx, ram);
                return;
            L_L0:
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 300U));
                ctx->SetFpuBits(2, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
                bool Cond_8 = !ctx->Cop1Condition;
                ctx->SetS32(2, 4849664);
                if (Cond_8)
                {
                    goto L_L8;
                }
                // While the float is above zero, a global step is subtracted and written back, and
                // only a result at or below zero continues; with a step of 0.2, a value of 0.5
                // stores 0.3 and exits, while 0.1 stores -0.1 and continues.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724U));
                ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
                bool Cond_9 = !ctx->Cop1Condition;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 300U, ctx->GetFpuBits(0));
                if (Cond_9)
                {
                    goto L_L8;
                }
                // sub_002BB5E0 gets the area at 136, then sub_002E0E08 gets the object, and its
                // register-2 result is tested before the load from offset 304 overwrites that
                // register.
                ctx->SetU64(31, 2899156UL);
                ctx->SetS32(4, ctx->GetS32(16) + 136);
                sub_002BB5E0(ctx, ram);
                ctx->SetU64(31, 2899164UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002E0E08(ctx, ram);
                bool Cond_10 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 304U));
                // With a nonzero result, a nonzero word at 288 selects state 10; a nonzero word at
                // 292 selects L_L1 when the flag at 304 is clear and state 10 when it is set; with
                // both words zero, the state becomes 7, sub_002C3FC0 runs and the flag at 304
                // becomes 1.
                if (!Cond_10)
                {
                    bool Cond_11 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 288U));
                    if (!Cond_11)
                    {
                        bool Cond_12 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        // Register 2 gets 10 after the test has been evaluated, so L_L7 can store
                        // it directly as the new state.
                        ctx->SetS32(2, 10);
                        if (Cond_12)
                        {
                            goto L_L7;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 292U));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(4, 5046272);
                            goto L_L1;
                        }
                    }
                    bool Cond_13 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(2, 10);
                    if (Cond_13)
                    {
                        goto L_L7;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 292U));
                    bool Cond_14 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 10);
                    if (Cond_14)
                    {
                        goto L_L7;
                    }
                    ctx->SetS32(2, 7);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 2899236UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 284U, ctx->GetU32(2));
                    sub_002C3FC0(ctx, ram);
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 304U, ctx->GetU32(2));
                    goto L_L8;
                }
                // With a zero result, a set flag at 304 or a zero word at 292 ends the call with
                // no state change; otherwise control reaches L_L1.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
                    goto L_L9;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 292U));
                bool Cond_15 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 4 holds the upper address part that L_L1 turns into sub_0027BD98's
                // first argument, so every jump to L_L1 sets it beforehand.
                ctx->SetS32(4, 5046272);
                if (Cond_15)
                {
                    goto L_L8;
                }
            L_L1:
                ctx->SetS32(5, 1);
                ctx->SetU64(31, 2899280UL);
                ctx->SetS32(4, ctx->GetS32(4) + -696);
                sub_0027BD98(ctx, ram);
                ctx->SetU64(31, 2899288UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002E0CF8(ctx, ram);
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(2, 4);
                ctx->SetS32(3, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 284U, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 304U, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 300U, ctx->GetFpuBits(0));
                goto L_L8;
            L_L2:
                ctx->SetS32(2, 6);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2899336UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 284U, ctx->GetU32(2));
                sub_002C3E80(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
                goto L_L9;
            L_L3:
                ctx->SetU64(31, 2899352UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002E0D98(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
                    goto L_L9;
                }
                ctx->SetU64(31, 2899368UL);
                ctx->SetS32(4, ctx->GetS32(16) + 136);
                sub_002BB5E0(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 288U));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 292U));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296U));
                        bool Cond_16 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 7);
                        if (Cond_16)
                        {
                            goto L_L6;
                        }
                    }
                }
                ctx->SetU64(31, 2899412UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002E0E08(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
                goto L_L9;
            L_L4:
                ctx->SetU64(31, 2899428UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002E0D98(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
                    goto L_L9;
                }
                ctx->SetU64(31, 2899444UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002E0E08(ctx, ram);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 2899460UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_002E0CF8(ctx, ram);
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetS32(2, 11);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 284U, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 300U, ctx->GetFpuBits(0));
                    goto L_L8;
                }
                ctx->SetU64(31, 2899492UL);
                ctx->SetS32(4, ctx->GetS32(16) + 136);
                sub_002BB5E0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
                goto L_L9;
            L_L5:
                ctx->SetU64(31, 2899508UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002E0E08(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
                    goto L_L9;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 288U));
                bool Cond_17 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 10);
                if (Cond_17)
                {
                    goto L_L7;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 292U));
                bool Cond_18 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 10);
                if (Cond_18)
                {
                    goto L_L7;
                }
                ctx->SetS32(2, 7);
            L_L6:
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2899556UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 284U, ctx->GetU32(2));
                sub_002C3FC0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
                goto L_L9;
            L_L7:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 284U, ctx->GetU32(2));
            }
        L_L8:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        }
    L_L9:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
