/*
 * Runs one routine against the register file in `ctx` and the emulated memory in `ram`, working on
 * an object whose address arrives in register 4 and is kept in register 17. It copies one field of
 * that object and checks whether its field at +920 matches a word at +44 of a block at
 * 5832704+27984. On a mismatch it calls two subroutines and stores the field into that block. It
 * then rewrites masked words at 5832704+28592 and at 301989888, calls sub_00436B00, and zeroes
 * field +728. A matched value only zeroes +728. Later, when the block's +44 word is zero, it calls
 * a routine taken from a table the object points to, then marks the object's +4 field with 1.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0041C838(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the whole body is skipped, including the stack
        // adjustment, so nothing has to be undone.
        if (RuntimeDispatcher.CheckEntry(0x0041C838u, ctx, ram)) return;
        // Register 29 acts as the stack pointer. The 80-byte frame holds registers 16 to 18 as
        // 128-bit values and the return address in register 31, and the same offsets are read back
        // before returning.
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        ctx->SetS32(2, 5832704);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
        ctx->SetS32(16, (ctx->GetS32(2) + 27984));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18));
        // Adding register 0 turns the addition into a copy. Register 17 keeps the object address
        // across calls that overwrite register 4.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16u))));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 920u))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12u), ctx->GetU32(4));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 44u))));
        // Equal values need no resynchronisation, so only field +728 is cleared.
        if ((ctx->GetU64(3) == ctx->GetU64(2)))
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 728u), ctx->GetU32(0));
        }
        else
        {
            ctx->SetU64(31, 0x041C87CUL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00436800(ctx, ram);
            ctx->SetU64(31, 0x041C884UL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00428770(ctx, ram);
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 920u))));
            // The block's +44 word now holds the object's +920 value, so a later call with the
            // same value takes the short path.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 44u), ctx->GetU32(2));
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 920u))));
            var cond2 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(8, 5832704);
            if (!cond2)
            {
                ctx->SetS32(7, -1048576);
                // OR-ing 32767 into -1048576 gives the mask 0xFFFFFFFFFFF07FFF, which clears bits
                // 15 to 19 of both 64-bit words.
                ctx->SetU64(7, (ctx->GetU64(7) | 32767ul));
                ctx->SetS32(4, (ctx->GetS32(8) + 28592));
                ctx->SetS32(6, 268435456);
                ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(4) + 40u)));
                ctx->SetU64(6, (ctx->GetU64(6) | 12304ul));
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(4) + 16u)));
                ctx->SetS32(5, -65536);
                ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(7)));
                // The result 0xFFFFFFFA clears bits 0 and 2 of the word at 301989888.
                ctx->SetU64(5, (ctx->GetU64(5) | 65530ul));
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(7)));
                Ps2Memory.Write64(ctx, ram, (ctx->GetU32(4) + 40u), ctx->GetU64(3));
                Ps2Memory.Write64(ctx, ram, (ctx->GetU32(4) + 16u), ctx->GetU64(2));
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)))));
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(5)));
            }
            else
            {
                ctx->SetS32(9, 5832704);
                ctx->SetS32(7, -1048576);
                ctx->SetU64(7, (ctx->GetU64(7) | 32767ul));
                ctx->SetS32(4, (ctx->GetS32(9) + 28592));
                ctx->SetS32(8, 327680);
                ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(4) + 40u)));
                ctx->SetS32(6, 268435456);
                ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(4) + 16u)));
                ctx->SetU64(6, (ctx->GetU64(6) | 12304ul));
                ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(7)));
                ctx->SetS32(5, -65536);
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(7)));
                // 327680 is 0x50000, so bits 16 and 18 are set again after the mask cleared bits
                // 15 to 19.
                ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(8)));
                ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(8)));
                Ps2Memory.Write64(ctx, ram, (ctx->GetU32(4) + 40u), ctx->GetU64(3));
                Ps2Memory.Write64(ctx, ram, (ctx->GetU32(4) + 16u), ctx->GetU64(2));
                ctx->SetU64(5, (ctx->GetU64(5) | 65534ul));
                // Register 8 becomes 5832704 here as well, so the shared code at the next step
                // gets the same base on either branch.
                ctx->SetU64(8, (ctx->GetU64(9) + ctx->GetU64(0)));
                ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6)))));
                // This branch sets bit 2 and then clears bit 0 with the mask 0xFFFFFFFE.
                ctx->SetU64(2, (ctx->GetU64(2) | 4ul));
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(5)));
            }
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6)), ctx->GetU32(2));
            ctx->SetS32(5, (ctx->GetS32(8) + 28592));
            // The left/right pairs copy 8 bytes that may be unaligned into the stack slot at
            // offset 0, which is then read with an aligned load.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (7u + (ctx->GetU32(5) + 0)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(5) + 0));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (7u + (ctx->GetU32(29) + 0)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(29) + 0));
            ctx->SetS32(6, 301989888);
            ctx->SetS32(3, -2);
            ctx->SetS32(5, -3);
            ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
            ctx->SetS32(4, (ctx->GetS32(18) + 27984));
            // AND-ing with -2 and then -3 clears bits 0 and 1. The same value is stored to the
            // stack slot and to 301989888.
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
            ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(5)));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(2));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(6)), ctx->GetU64(2));
            ctx->SetU64(31, 0x041C970UL);
            sub_00436B00(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 728u), ctx->GetU32(0));
        }
        ctx->SetS32(2, (ctx->GetS32(18) + 27984));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 44u))));
        var b0 = !((ctx->GetU64(3) == ctx->GetU64(0)));
        // Register 2 receives 4849664 before the branch, so the skipped path still has the base
        // used below.
        ctx->SetS32(2, 4849664);
        if (!b0)
        {
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)))));
            ctx->SetS32(5, 5);
            // The halfword at +448 is sign-extended and added to the object address to form the
            // first argument. The word at +452 is the call target, and register 5 carries 5.
            ctx->SetS32(4, ((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 448u))));
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 452u))));
            var ind0 = ctx->GetU32(3);
            ctx->SetU64(31, 0x041C99CUL);
            ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ind0, ctx, ram);
            // The indirect call may overwrite register 2, so the base is loaded again.
            ctx->SetS32(2, 4849664);
        }
        ctx->SetS32(3, 1);
        // Adding 4294966840 as a uint wraps to subtracting 456, so the zero goes to 4849664 − 456
        // = 4849208.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4294966840U), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4u), ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        // The dispatcher receives the return address that was just restored from the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
