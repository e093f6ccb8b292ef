/*
 * Checks a small integer argument in register 4 and records it in several memory locations that
 * other code can also read. Register 29 acts as the stack pointer for a 64-byte frame that holds
 * registers 16–18 and 31, and every exit restores them. The argument is copied to register 16 and
 * sorted. 0, 1, 6 and 7 take the main path, which needs the word at offset 20 of the block at
 * 5963776 - 18960 to equal 1. 2, 3 and 4 are written straight to offset 16 of that block. Any
 * other value, or a gate word that is not 1, calls sub_00484B68 twice and returns -1. Register 2
 * holds the result, which is 0 on success.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>sub_004696C0 @ 0x004696C0</summary>
    public static unsafe void sub_004696C0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped before any register or memory is
        // changed.
        if (RuntimeDispatcher.CheckEntry(0x004696C0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128((ctx), (ram), ((uint)(ctx->GetU32(29) + 48L)), (ctx->GetVec(16)));
        // Register 16 keeps the argument for the rest of the method, because register 4 is reused
        // as the first argument of each call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128((ctx), (ram), ((uint)(ctx->GetU32(29) + 32L)), (ctx->GetVec(17)));
        Ps2Memory.Write128((ctx), (ram), ((uint)(ctx->GetU32(29) + 16L)), (ctx->GetVec(18)));
        // This is an unsigned compare, so only 0 and 1 set register 2. A negative argument is huge
        // when read as unsigned and fails the test.
        ctx->SetU64(2, ctx->GetU64(16) < 2 ? 1UL : 0UL);
        bool branchCond46968C = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write64((ctx), (ram), ((uint)(ctx->GetU32(29))), (ctx->GetU64(31)));
        // For arguments of 2 or more, 7 and 6 rejoin the main path. Any other value jumps to L2
        // with register 2 = argument - 2, so 5 gives 3.
        if (!branchCond46968C)
        {
            ctx->SetS32(2, 7);
            bool branchCond4696A0 = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetS32(2, 6);
            if (!branchCond4696A0)
            {
                bool branchCond4696B0 = !(ctx->GetU64(16) == ctx->GetU64(2));
                ctx->SetS32(2, ctx->GetS32(16) + -2);
                if (branchCond4696B0) goto L2;
            }
        }
        // This is the main path for 0, 1, 6 and 7. Register 18 keeps the base for the final write,
        // and register 2 becomes the block whose word at offset 20 gates the rest.
        ctx->SetS32(2, 5963776);
        ctx->SetS32(4, 1);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -18960);
        ctx->SetS32(3, (int)Ps2Memory.Read32((ctx), (ram), ((uint)(ctx->GetU32(2) + 20L))));
        // A gate word other than 1 skips all recording and drops to the -1 exit below, with
        // register 4 already set to 5242880.
        if (!(ctx->GetU64(3) == ctx->GetU64(4)))
        {
            ctx->SetS32(4, 5242880);
        }
        else
        {
            ctx->SetS32(17, 4849664);
            // On this path the argument is stored at offset 24 of the block before any other step.
            Ps2Memory.Write32((ctx), (ram), ((uint)(ctx->GetU32(2) + 24L)), (ctx->GetU32(16)));
            ctx->SetS32(3, (int)Ps2Memory.Read32((ctx), (ram), ((uint)(ctx->GetU32(17) + 18780L))));
            ctx->SetS32(2, -1);
            // The word at 4849664 + 18780 is compared with -1. If it is -1, it is set to 81 and
            // the counter at 4849664 + 18776 is reset to 0. Otherwise sub_00484B68 runs three
            // times, the second call with that word in register 5, and the counter is left
            // unchanged.
            bool branchCond4696D8 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(4, 5242880);
            if (!branchCond4696D8)
            {
                ctx->SetU64(31, 0x00469730);
                ctx->SetS32(4, ctx->GetS32(4) + 26664);
                sub_00484B68((ctx), (ram));
                ctx->SetS32(5, (int)Ps2Memory.Read32((ctx), (ram), ((uint)(ctx->GetU32(17) + 18780L))));
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 0x00469740);
                ctx->SetS32(4, ctx->GetS32(4) + 26704);
                sub_00484B68((ctx), (ram));
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 0x0046974C);
                ctx->SetS32(4, ctx->GetS32(4) + 26744);
                sub_00484B68((ctx), (ram));
                // The jump to L0 is always taken. The assignment before the goto still sets
                // register 3 to 4849664, which L0 uses as its base.
                var target469740 = 1;
                ctx->SetS32(3, 4849664);
                if (target469740 != 0)
                    goto L0;
            }
            ctx->SetS32(3, 4849664);
            ctx->SetS32(2, 81);
            Ps2Memory.Write32((ctx), (ram), ((uint)(ctx->GetU32(17) + 18780L)), (ctx->GetU32(2)));
            // Register 3 is 4849664 here, so this zeroes the counter next to the word just set to
            // 81.
            Ps2Memory.Write32((ctx), (ram), ((uint)(ctx->GetU32(3) + 18776L)), (ctx->GetU32(0)));
            ctx->SetS32(3, 4849664);
            L0:
            ctx->SetS32(6, 1);
            // If the sign-extended halfword at 4849664 + 18072 equals 1, two sub_00484B68 calls
            // run instead of an append. Register 17 keeps the base for the second check at L1.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16((ctx), (ram), ((uint)(ctx->GetU32(3) + 18072L))));
            bool branchCond469768 = !(ctx->GetU64(2) == ctx->GetU64(6));
            ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
            if (!branchCond469768)
            {
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 0x00469784);
                ctx->SetS32(4, ctx->GetS32(4) + 27080);
                sub_00484B68((ctx), (ram));
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 0x00469790);
                ctx->SetS32(4, ctx->GetS32(4) + 27104);
                sub_00484B68((ctx), (ram));
                var target46978C = 1;
                ctx->SetS32(3, (int)((uint)(ctx->GetU32(16)) << 16));
                if (target46978C != 0)
                    goto L1;
            }
            ctx->SetS32(5, 4849664);
            ctx->SetS32(3, 5963776);
            // Appends 1 to the halfword array at 5963776 - 26048. For example, with a counter of 3
            // the entry goes to base + 6 and the counter becomes 4.
            ctx->SetS32(4, (int)Ps2Memory.Read32((ctx), (ram), ((uint)(ctx->GetU32(5) + 18776L))));
            ctx->SetS32(3, ctx->GetS32(3) + -26048);
            ctx->SetS32(2, (int)((uint)(ctx->GetU32(4)) << 1));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            Ps2Memory.Write16((ctx), (ram), ((uint)(ctx->GetU32(2))), ((ushort)(ctx->GetU32(6))));
            Ps2Memory.Write32((ctx), (ram), ((uint)(ctx->GetU32(5) + 18776L)), (ctx->GetU32(4)));
            // This puts the argument's low 16 bits in the upper half, so the arithmetic shift at
            // L1 gives them back sign-extended. For example, 7 stays 7.
            ctx->SetS32(3, (int)((uint)(ctx->GetU32(16)) << 16));
            L1:
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16((ctx), (ram), ((uint)(ctx->GetU32(17) + 18072L))));
            ctx->SetS32(4, 1);
            bool branchCond4697B4 = !(ctx->GetU64(2) == ctx->GetU64(4));
            ctx->SetS32(6, (int)(((ctx->GetS32(3))) >> (16)));
            if (!branchCond4697B4)
            {
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 0x004697DC);
                ctx->SetS32(4, ctx->GetS32(4) + 27080);
                sub_00484B68((ctx), (ram));
                ctx->SetS32(4, 5242880);
                ctx->SetU64(31, 0x004697E8);
                ctx->SetS32(4, ctx->GetS32(4) + 27104);
                sub_00484B68((ctx), (ram));
            }
            else
            {
                ctx->SetS32(5, 4849664);
                ctx->SetS32(3, 5963776);
                ctx->SetS32(4, (int)Ps2Memory.Read32((ctx), (ram), ((uint)(ctx->GetU32(5) + 18776L))));
                ctx->SetS32(3, ctx->GetS32(3) + -26048);
                ctx->SetS32(2, (int)((uint)(ctx->GetU32(4)) << 1));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                Ps2Memory.Write16((ctx), (ram), ((uint)(ctx->GetU32(2))), ((ushort)(ctx->GetU32(6))));
                Ps2Memory.Write32((ctx), (ram), ((uint)(ctx->GetU32(5) + 18776L)), (ctx->GetU32(4)));
            }
            ctx->SetU64(31, 0x0046981C);
            // sub_004648D8 runs on both branches, and the next line overwrites its result in
            // register 2.
            sub_004648D8((ctx), (ram));
            // Argument - 6 compared unsigned below 2 selects 6 and 7, which return 0 and leave
            // offset 16 alone. 0 and 1 write 4 there instead.
            ctx->SetS32(2, ctx->GetS32(16) + -6);
            ctx->SetU64(2, ctx->GetU64(2) < 2 ? 1UL : 0UL);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                goto L3;
            }
            ctx->SetS32(3, ctx->GetS32(18) + -18960);
            ctx->SetS32(2, 4);
            Ps2Memory.Write32((ctx), (ram), ((uint)(ctx->GetU32(3) + 16L)), (ctx->GetU32(2)));
            var target46983C = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (target46983C != 0)
                goto L3;
        }
        // This is reached only when the gate word is not 1. Register 4 already holds 5242880 from
        // the branch above.
        ctx->SetU64(31, 0x00469848);
        ctx->SetS32(4, ctx->GetS32(4) + 31136);
        sub_00484B68((ctx), (ram));
        ctx->SetS32(4, 5242880);
        ctx->SetU64(31, 0x00469854);
        ctx->SetS32(4, ctx->GetS32(4) + 31168);
        sub_00484B68((ctx), (ram));
        var targetC = 1;
        ctx->SetS32(2, -1);
        if (targetC != 0)
            goto L3;
        L2:
        ctx->SetU64(2, ctx->GetU64(2) < 3 ? 1UL : 0UL);
        bool branchCond469870 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, 5963776);
        if (!branchCond469870)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + -18960);
            Ps2Memory.Write32((ctx), (ram), ((uint)(ctx->GetU32(3) + 16L)), (ctx->GetU32(16)));
            var target469890 = 1;
            // Register 16 is restored here, so this path jumps to L4 and skips the second restore.
            ctx->SetVec(16, Ps2Memory.Read128((ctx), (ram), ((uint)(ctx->GetU32(29) + 48L))));
            if (target469890 != 0)
                goto L4;
        }
        ctx->SetS32(4, 5242880);
        ctx->SetU64(31, 0x00469888);
        ctx->SetS32(4, ctx->GetS32(4) + 31136);
        sub_00484B68((ctx), (ram));
        ctx->SetS32(4, 5242880);
        // The second call receives the rejected argument in register 5.
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00469898);
        ctx->SetS32(4, ctx->GetS32(4) + 31200);
        sub_00484B68((ctx), (ram));
        ctx->SetS32(2, -1);
        L3:
        ctx->SetVec(16, Ps2Memory.Read128((ctx), (ram), ((uint)(ctx->GetU32(29) + 48L))));
        L4:
        ctx->SetVec(17, Ps2Memory.Read128((ctx), (ram), ((uint)(ctx->GetU32(29) + 32L))));
        ctx->SetVec(18, Ps2Memory.Read128((ctx), (ram), ((uint)(ctx->GetU32(29) + 16L))));
        ctx->SetU64(31, Ps2Memory.Read64((ctx), (ram), ((uint)(ctx->GetU32(29)))));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }


}
