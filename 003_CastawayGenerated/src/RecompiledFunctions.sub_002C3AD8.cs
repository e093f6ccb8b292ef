/*
 * Runs a fixed sequence of helper calls for an object whose address arrives in register 4, keeping
 * that address in register 16 and the second argument in register 17 across the calls. It first
 * stores two computed addresses into the object at offsets 280 and 132, and writes -1 into a field
 * of a structure reached through a global pointer. When the word at offset 0 is nonzero, object
 * fields are passed to a chain of helpers, and each optional helper is skipped when its field is
 * zero. Every path then calls sub_002BB530 on the object's area at offset 136, replaces the word
 * at offset 132, and calls sub_003C0480 on the object only when bit 0 of the second argument is
 * set. Registers saved in a 48-byte stack frame are restored before control returns through the
 * dispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_002C3AD8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled entry at this address, the method
        // returns at once, before touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x002C3AD8u, ctx, ram)) return;
        // Opens a 48-byte frame: 128-bit registers 16 and 17 go at offsets 32 and 16 and the
        // return address in register 31 at offset 0, because the calls below overwrite all three
        // and the tail reloads them from these slots.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        ctx->SetS32(3, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        // Register 16 holds the object address for the whole method, because register 4 is reused
        // as the first argument of every helper call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Registers 2 and 3 each end as the same base plus a different offset (14816 and 14864);
        // the value written at offset 132 is overwritten again in the common tail.
        ctx->SetS32(2, ctx->GetS32(2) + 14816);
        ctx->SetS32(3, ctx->GetS32(3) + 14864);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 280U, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132U, ctx->GetU32(3));
        // Reads a pointer from a global word and sets offset 936 of the structure it points to to
        // all ones; this runs whether or not the word at offset 0 is zero.
        ctx->SetS32(4, 5308416);
        ctx->SetS32(6, -1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20124U));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 936U, ctx->GetU32(6));
        // A zero word at offset 0 skips every helper and goes straight to the common tail that
        // calls sub_002BB530.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool Cond_1 = ctx->GetU64(3) == ctx->GetU64(0);
        // The second argument is copied to register 17 so its bit 0 can still be tested after the
        // calls, which may change register 5.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!Cond_1)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
            // Each call stores a return address in register 31 first; the first three pass the
            // words at offsets 4, 8 and 12 in register 4 with the areas at 40, 56 and 72 in
            // register 5.
            ctx->SetU64(31, 2898732UL);
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
            ctx->SetU64(31, 2898744UL);
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12U));
            ctx->SetU64(31, 2898756UL);
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            // Register 4 acts as a flag: it stays 0 only when the word at offset 8 of the area at
            // 88 and the word at offset 88 are both zero, and otherwise becomes 1 so sub_002807D8
            // runs with the word at offset 16; for example words 0 and 5 run the call, 0 and 0
            // skip it.
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8U));
            bool Cond_2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!Cond_2)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88U));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    goto L_L0;
                }
            }
            ctx->SetS32(4, 1);
        L_L0:
            bool Cond_3 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 3 is set to the area at 104 on both sides of the branch because the call
            // may change it and the next test reads through it.
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            if (!Cond_3)
            {
                ctx->SetU64(31, 2898808UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16U));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(16) + 104);
            }
            // Same two-word test for the area at 104 and its word at offset 112; a set flag calls
            // sub_0027C518 with the word at offset 20.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8U));
            bool Cond_4 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!Cond_4)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104U));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    goto L_L1;
                }
            }
            ctx->SetS32(4, 1);
        L_L1:
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24U));
            }
            else
            {
                ctx->SetU64(31, 2898860UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20U));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24U));
            }
            // The words at offsets 24, 28, 32 and 36 are loaded on both sides of each preceding
            // branch and, when nonzero, passed in register 4 with the word at offset 124 in
            // register 5; a zero word skips only its own helper.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28U));
            }
            else
            {
                ctx->SetU64(31, 2898880UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124U));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28U));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32U));
            }
            else
            {
                ctx->SetU64(31, 2898900UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124U));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32U));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36U));
            }
            else
            {
                ctx->SetU64(31, 2898920UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124U));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36U));
            }
            // With a zero word at offset 36, register 4 is set here and control jumps past the
            // identical assignment below, so both ways reach sub_002BB530 with the area at 136.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, ctx->GetS32(16) + 136);
                goto L_L2;
            }
            ctx->SetU64(31, 2898940UL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124U));
            sub_0027B058(ctx, ram);
        }
        ctx->SetS32(4, ctx->GetS32(16) + 136);
    L_L2:
        ctx->SetU64(31, 2898952UL);
        // Register 5 is zeroed as the second argument of sub_002BB530.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002BB530(ctx, ram);
        // Offset 132 receives a second base-plus-offset address, replacing the one stored before
        // the helper calls.
        ctx->SetS32(2, 4980736);
        // Only bit 0 of the saved second argument decides the final call: a value of 3 calls
        // sub_003C0480 with the object, a value of 2 does not.
        ctx->SetU64(3, ctx->GetU64(17) & 1UL);
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        bool Cond_5 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132U, ctx->GetU32(2));
        if (!Cond_5)
        {
            ctx->SetU64(31, 2898980UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // Reloads registers 16, 17 and 31 from the frame, releases its 48 bytes and hands the
        // saved return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
