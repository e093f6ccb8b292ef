/*
 * Three routines run MIPS code against a CpuContext register file and emulated RAM. They follow
 * the MIPS convention: arguments go in registers 4 to 6, results come back in register 2, register
 * 31 holds the return address and register 29 is the stack pointer. Each routine saves the
 * callee-saved registers it uses in a stack frame and restores them before handing register 31 to
 * RuntimeDispatcher.OnReturn. The first gets two pointers from sub_003C03B0, sets up the second
 * and links it to the argument object. The second tears down fields of an object. The third
 * adjusts a float field against thresholds.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS at 0x26B620.
    /// </summary>
    public static unsafe void sub_0026B620(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the whole body is skipped, including the frame setup,
        // so no step may be moved above this check.
        if (RuntimeDispatcher.CheckEntry(0x26B620, ctx, ram))
            return;

        // Opens an 80-byte frame; offsets 16, 32, 48 and 64 hold r31, r18, r17 and r16, and offset
        // 0 is a scratch word reused below.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // Adding register 0, which holds zero, is a plain move; r18 keeps the first argument
        // across every call.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetS32(4, 56);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Each store to r31 before a call is the address just past that call site, so the callee's
        // OnReturn comes back here; 2537028 is 0x26B644, 0x24 bytes past this routine's start.
        ctx->SetU64(31, 2537028UL);
        // r17 holds a high address half; it survives the calls below, and the first pointer is
        // stored at that base plus 4888.
        ctx->SetS32(17, 5308416);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2537040UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00270D00(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4888, ctx->GetU32(16));
        ctx->SetU64(31, 2537052UL);
        ctx->SetS32(4, 128);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // Register 6 is built from a high half here and ORed with its low 16 bits below, then
        // passed to sub_00271670 with r5 = 0.
        ctx->SetS32(6, 1179844608);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2537076UL);
        ctx->SetU64(6, ctx->GetU64(6) | 21569UL);
        sub_00271670(ctx, ram);
        ctx->SetS32(3, 4980736);
        // Before the second pointer is handed on, its words at +120 and +124 are zeroed and +24
        // gets 0x4C0000 - 5144.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(3) + -5144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(3));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 2537112UL);
        // Keeps the second pointer in the stack slot so it can be reread after calls and its
        // address passed to sub_0026E538.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
        sub_0026EEB8(ctx, ram);
        // The list handling below runs only when sub_0026EEB8 returns zero; otherwise it skips
        // straight to the sub_00411590 call.
        bool b0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5832704);
        if (!b0)
        {
            // r18+44 starts three words; the word at +48 is compared unsigned with the one at +52.
            ctx->SetS32(4, ctx->GetS32(18) + 44);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // With room, the pointer from the stack slot is written where +48 points and +48
                // advances by 4, e.g. 0x1000 becomes 0x1004.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(2) + 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 48, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
            }
            else
            {
                ctx->SetU64(31, 2537180UL);
                // Without room, sub_0026E538 gets r18+44, the current +48 word in r5 and the stack
                // slot's address in r6.
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0026E538(ctx, ram);
            }
            // Both paths then store r18 into the stacked pointer's +8 word.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(18));
            ctx->SetS32(4, 5832704);
        }
        ctx->SetS32(5, 4980736);
        ctx->SetS32(4, ctx->GetS32(4) + -30144);
        ctx->SetU64(31, 2537208UL);
        ctx->SetS32(5, ctx->GetS32(5) + -5672);
        sub_00411590(ctx, ram);
        ctx->SetS32(3, 4784128);
        // Reads the word at 0x490000 + 10500; only when it is nonzero does its +136 word get 1.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10500));
        bool b1 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!b1)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 136, ctx->GetU32(2));
        }
        // Restores in reverse the registers saved on entry, then pops the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from MIPS at 0x26B728.
    /// </summary>
    public static unsafe void sub_0026B728(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x26B728, ctx, ram))
            return;

        // 48-byte frame: r31 at 0, r17 at 16, r16 at 32.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 4980736);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + -2336);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(16) + 84);
        // On entry the object's +24 word gets 0x4C0000 - 2336; it is overwritten before the final
        // call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // Compares the word at +84 with the one at +88.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 84));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }
        else
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                bool cond0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                if (!cond0)
                    break;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }
        // sub_003C0540 is called with the +84 word only when that word is nonzero.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, ctx->GetS32(16) + 44);
        }
        else
        {
            ctx->SetU64(31, 2537364UL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(16) + 44);
        }
        // The same pattern follows for the +44 and +48 words.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
        bool b2 = ctx->GetU64(2) == ctx->GetU64(0);
        // Only bit 0 of the second argument is kept; r17 is callee-saved, so it survives the
        // calls.
        ctx->SetU64(17, ctx->GetU64(17) & 1UL);
        if (!b2)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    break;
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            }
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        bool b3 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);
        if (!b3)
        {
            ctx->SetU64(31, 2537436UL);
            sub_003C0540(ctx, ram);
            ctx->SetS32(2, 4980736);
        }
        ctx->SetS32(2, ctx->GetS32(2) + -2264);
        bool b4 = ctx->GetU64(17) == ctx->GetU64(0);
        // The +24 word becomes 0x4C0000 - 2264 whether or not the flag is set.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2));
        if (!b4)
        {
            ctx->SetU64(31, 2537460UL);
            // With flag bit 0 set, sub_003C0480 gets the object itself.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled from MIPS at 0x26B808.
    /// </summary>
    public static unsafe void sub_0026B808(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x26B808, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // 1073741824 is the IEEE single bit pattern of 2.0, loaded as raw bits into F1.
        ctx->SetS32(1, 1073741824);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // r2 is the pointer at arg+8; the compared value sits at r2+60+20, i.e. r2+80.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetS32(3, ctx->GetS32(2) + 60);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        bool b0 = !ctx->Cop1Condition;
        // Loaded after the compare but before the branch, so both paths see the arg+76 value in
        // F1.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76));
        if (!b0)
        {
            // 1.0f; when the +76 value is below 1.0 it gains twice the r2+40 value: 0.5 with 0.1
            // at +40 becomes 0.7.
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            bool b1 = !ctx->Cop1Condition;
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!b1)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
                ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 76, ctx->GetFpuBits(0));
            }
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Register 0's bits give 0.0f; the +76 value is tested for being above zero.
        ctx->SetFpuBits(12, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[1]);
        if (!ctx->Cop1Condition)
        {
            // A value at or below zero is stored as 0.0; then 3.0f is compared against r2+80.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 76, ctx->GetFpuBits(12));
            ctx->SetS32(1, 1077936128);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            bool b2 = !ctx->Cop1Condition;
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            if (!b2)
            {
                ctx->SetU64(31, 2537652UL);
                // When r2+80 exceeds 3.0, sub_0026EDC8 gets r2 and 3.
                ctx->SetS32(5, 3);
                sub_0026EDC8(ctx, ram);
            }
        }
        else
        {
            // A positive value loses twice r2+40: 0.7 with 0.1 becomes 0.5, while 0.1 becomes
            // -0.1, which the next call would clamp to 0.0.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 40));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 76, ctx->GetFpuBits(0));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
