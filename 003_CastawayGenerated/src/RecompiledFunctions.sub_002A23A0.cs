/*
 * Works through a fixed series of calls on a structure whose address arrives in register 4,
 * keeping it in register 17 throughout. The routine first stores two addresses into the structure.
 * Only when the structure's first word is nonzero does it run a chain of calls, each guarded by
 * its own pointer or flag. It then makes an unconditional series of calls on the structure's
 * fields, and calls one last routine if bit 0 of the second argument is set. Registers 16–18 and
 * the return address are saved in a 64-byte stack frame and restored before control goes back
 * through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments come in registers 4 and 5, following MIPS convention. Register 29 is the stack
    /// pointer, 31 the return address and 0 always reads as zero, so adding register 0 simply
    /// copies a value.
    /// </summary>
    public static void sub_002A23A0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the whole body is skipped, so no frame is
        // built and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x2A23A0u, ctx, ram))
            return;

        // Opens a 64-byte frame: register 31 goes at offset 0 and the 128-bit registers 18, 17 and
        // 16 at offsets 16, 32 and 48, matching the restores at the end.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        // Registers 17 and 18 hold the two arguments for the rest of the routine, because calls
        // may overwrite registers 4 and 5.
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -7656));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + -7632));
        ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        // Both addresses are built by adding a negative offset to 5046272 and are written whatever
        // the first word holds. Offset +132 is overwritten again later.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 136), ctx->GetU32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
        // The test uses the word just loaded from offset 0, and the store to +132 on the next line
        // happens on both paths.
        bool bne_temp14 = ctx->GetU64(4) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 132), ctx->GetU32(3));
        if (bne_temp14)
        {
            // Each of the three calls gets a pointer word from +4, +8 or +12 as its first
            // argument. The second argument is the address of the 16-byte slot at +40, +56 or +72.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
            ctx->SetU64(31, 2761704);
            ctx->SetS32(5, (int)(ctx->GetS32(17) + 40));
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
            ctx->SetU64(31, 2761716);
            ctx->SetS32(5, (int)(ctx->GetS32(17) + 56));
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12)));
            ctx->SetU64(31, 2761728);
            ctx->SetS32(5, (int)(ctx->GetS32(17) + 72));
            sub_0027BB08(ctx, ram);
            ctx->SetS32(3, (int)(ctx->GetS32(17) + 88));
            // Register 4 becomes 1 if either the word at +96 or the word at +88 is nonzero, and
            // stays 0 otherwise. For example, +96 = 0 and +88 = 5 give 1.
            ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
            bool bne_temp19 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
            if (!bne_temp19)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 88)));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, 1);
                }
            }
            else
            {
                ctx->SetS32(4, 1);
            }
            bool beq_temp23 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 3 is set again after the call because the callee may change it, and the
            // next test needs +104.
            ctx->SetS32(3, (int)(ctx->GetS32(17) + 104));
            if (!beq_temp23)
            {
                ctx->SetU64(31, 2761780);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16)));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, (int)(ctx->GetS32(17) + 104));
            }
            // Repeats the same either-word test on the block at +104, checking +112 and then +104.
            ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
            bool bne_temp29 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
            if (!bne_temp29)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 104)));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, 1);
                }
            }
            else
            {
                ctx->SetS32(4, 1);
            }
            // Guards sub_0027C518, which receives the word at +20.
            bool bne_temp33 = ctx->GetU64(4) != ctx->GetU64(0);
            if (bne_temp33)
            {
                ctx->SetU64(31, 2761832);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20)));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24)));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24)));
            }
            // From here on, each nonzero word at +24, +28, +32 and +36 is passed as the first
            // argument to its own routine. Each of those routines also gets the word at +124 as
            // its second argument. A zero word skips only that one call.
            bool bne_temp40 = ctx->GetU64(4) != ctx->GetU64(0);
            if (bne_temp40)
            {
                ctx->SetU64(31, 2761852);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 124)));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28)));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 28)));
            }
            bool bne_temp48 = ctx->GetU64(4) != ctx->GetU64(0);
            if (bne_temp48)
            {
                ctx->SetU64(31, 2761872);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 124)));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32)));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 32)));
            }
            bool bne_temp56 = ctx->GetU64(4) != ctx->GetU64(0);
            if (bne_temp56)
            {
                ctx->SetU64(31, 2761892);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 124)));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 36)));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 36)));
            }
            bool beq_temp63 = ctx->GetU64(4) == ctx->GetU64(0);
            if (!beq_temp63)
            {
                ctx->SetU64(31, 2761912);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 124)));
                sub_0027B058(ctx, ram);
            }
        }

        // When the word at +7384 is zero, sub_00277398 is called twice on the word at 5308416 +
        // 19760 + 496, first with 77 and then with 71. The first argument is reloaded before the
        // second call because the callee may change register 4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 7384)));
        bool beq_temp68 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, 5308416);
        if (beq_temp68)
        {
            ctx->SetS32(5, 77);
            ctx->SetS32(16, (int)(ctx->GetS32(16) + 19760));
            ctx->SetU64(31, 2761940);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 496)));
            sub_00277398(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 496)));
            ctx->SetU64(31, 2761952);
            ctx->SetS32(5, 71);
            sub_00277398(ctx, ram);
        }

        ctx->SetU64(31, 2761960);
        // The result of sub_002800F0 in register 2 becomes the first argument of sub_002803B0. Its
        // other arguments are the address of +128 and an address built from 5046272.
        sub_002800F0(ctx, ram);
        ctx->SetS32(6, 5046272);
        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(6, (int)(ctx->GetS32(6) + -18832));
        ctx->SetU64(31, 2761980);
        ctx->SetS32(5, (int)(ctx->GetS32(17) + 128));
        sub_002803B0(ctx, ram);
        ctx->SetU64(31, 2761988);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 180)));
        sub_00279AB8(ctx, ram);
        ctx->SetS32(2, 4849664);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 184));
        // The uint addition wraps, so the effective address is 4849664 − 26632 = 4823032, and zero
        // is stored there.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294940664), ctx->GetU32(0));
        ctx->SetU64(31, 2762008);
        ctx->SetS32(5, 2);
        sub_00279E18(ctx, ram);
        // sub_002E86B8 is called with 2 on the fields at +164, +156, +148 and +140, stepping down
        // 8 bytes each time.
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 164));
        ctx->SetU64(31, 2762020);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 156));
        ctx->SetU64(31, 2762032);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 148));
        ctx->SetU64(31, 2762044);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 140));
        ctx->SetU64(31, 2762056);
        ctx->SetS32(5, 2);
        sub_002E86B8(ctx, ram);
        ctx->SetS32(2, 4980736);
        ctx->SetU64(3, (ulong)(ctx->GetU64(18) & 1UL));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -2192));
        bool beq_temp74 = ctx->GetU64(3) == ctx->GetU64(0);
        // This replaces the address stored at +132 on entry before the optional call runs.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 132), ctx->GetU32(2));
        if (!beq_temp74)
        {
            ctx->SetU64(31, 2762084);
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
        }

        // Restores registers 16–18 and the return address from the frame and releases its 64 bytes
        // before handing the return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
