/*
 * Runs a fixed sequence of calls on the object whose address arrives in register 4, with a buffer
 * at the bottom of a 112-byte stack frame passed to each sub_0024D routine. First sub_0024D338
 * fills the buffer, then sub_0024D270 receives either the buffer or a 64-byte slot inside the
 * object. sub_0024D720 then decides whether codes 19 and 20 go to sub_001DD9B8. Codes 14, 32 and
 * 31 always follow, with 33 and an indirect call only when the halfword at +1418 is nonzero.
 * Registers 16, 17 and 31 are saved in the frame and restored before returning.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
public static unsafe void sub_001B0BF0(CpuContext* ctx, byte* ram) {
    // When CheckEntry returns true the whole body is skipped, and the frame and registers are left
    // untouched.
    if (RuntimeDispatcher.CheckEntry(0x001B0BF0u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -112);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
    // Register 16 holds the object pointer for the rest of the function, since register 4 is
    // reused for call arguments.
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
    // Each call is preceded by storing its resume address in register 31; OnReturn later jumps to
    // whatever register 31 holds.
    ctx->SetU64(31, 0x001B0C0Cul);
    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    sub_0024D338(ctx, ram);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1336u));
    {
        // The test is taken before register 17 is set, so that assignment runs on both paths.
        bool condDelay = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
        if (!condDelay) {
            ctx->SetS32(3, ctx->GetS32(16) + 540);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 768u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 772u));
            // The comparison is captured before register 2 is overwritten with the divisor 12.
            bool condDelay0 = ctx->GetU64(2) != ctx->GetU64(5);
            ctx->SetS32(2, 12);
            if (!condDelay0) {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001B0C38ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0024D270(ctx, ram);
            }
            else {
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                {
                    // The divisor is always 12 here, so the zero-divisor branch and the Break
                    // check never fire. The quotient and remainder are computed unsigned, then
                    // sign-extended into LO and HI.
                    uint dividend = ctx->GetU32(5);
                    uint divisor = ctx->GetU32(2);
                    if (divisor == 0) {
                        ctx->LO = 0xFFFFFFFFFFFFFFFFul;
                        ctx->HI = (ulong)(int)dividend;
                    }
                    else {
                        ctx->LO = (ulong)(int)(dividend / divisor);
                        ctx->HI = (ulong)(int)(dividend % divisor);
                    }
                }
                if (ctx->GetU64(2) == ctx->GetU64(0)) RuntimeDispatcher.Break(ctx, ram, 7);
                ctx->SetU64(5, ctx->HI);
                // Slot address is object+540 plus (word at +768 mod 12) times 64; for a word of 27
                // the remainder 3 gives 192, so the slot is object+732.
                ctx->SetS32(5, (int)ctx->GetU32(5)<< 6);
                ctx->SetU64(31, 0x001B0C60ul);
                ctx->SetS32(5, ctx->GetS32(3) + ctx->GetS32(5));
                sub_0024D270(ctx, ram);
            }
        }
        else {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001B0C74ul);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0024D270(ctx, ram);
        }
    }
    ctx->SetU64(31, 0x001B0C7Cul);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    sub_0024D720(ctx, ram);
    {
        // A nonzero result in register 2 from sub_0024D720 enables codes 19 and 20.
        bool condDelay = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!condDelay) {
            ctx->SetS32(5, 19);
            ctx->SetU64(31, 0x001B0C90ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001DD9B8(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, 20);
            ctx->SetU64(31, 0x001B0CA0ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001DD9B8(ctx, ram);
        }
    }
    // Sign-extended halfword at buffer+40 becomes the third argument for code 14.
    ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 40u));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 0x001B0CB0ul);
    ctx->SetS32(5, 14);
    sub_001DD9B8(ctx, ram);
    ctx->SetS32(7, ctx->GetS32(16) + 512);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512u));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u));
    ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4))?1ul:0ul);
    {
        bool condDelay = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 6 is fixed here as end minus start, before the loop moves register 3 in 12-byte
        // steps.
        ctx->SetS32(6, ctx->GetS32(5) - ctx->GetS32(3));
        if (!condDelay) {
            ctx->SetS32(3, ctx->GetS32(3) + 12);
            bool loopAgain;
            do {
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4))?1ul:0ul);
                loopAgain = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 12);
            } while (loopAgain);
        }
    }
    // end minus (end minus start) is the start word, so +516 is set equal to +512; start 0x1000
    // and end 0x1030 give 0x30 and then 0x1000.
    ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetU32(2));
    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 1418u));
    {
        bool condDelay = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!condDelay) {
            ctx->SetS32(5, 33);
            ctx->SetU64(31, 0x001B0D08ul);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001DD9B8(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80u));
            ctx->SetS32(5, ctx->GetS32(16) + 196);
            ctx->SetS32(6, ctx->GetS32(16) + 208);
            // Offset at +368 in the object pointed to by +80 is added to the object pointer for
            // the indirect target at +372. Register 5 gets object+196 and register 6 gets
            // object+208.
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 368u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 372u));
            {
                // The target is read before register 4 is rebuilt as the adjusted pointer.
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 0x001B0D24ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
        }
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 32);
        ctx->SetU64(31, 0x001B0D44ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001DD9B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 31);
        ctx->SetU64(31, 0x001B0D54ul);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001DD9B8(ctx, ram);
    }
    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
    ctx->SetU64(31, 0x001B0D60ul);
    ctx->SetS32(5, 2);
    // The buffer is passed back to sub_0024D488 with 2 as its second argument.
    sub_0024D488(ctx, ram);
    // Saved registers are reloaded from the same offsets they were stored at, and the frame is
    // released before OnReturn.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetS32(29, ctx->GetS32(29) + 112);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
    }
}
