/*
 * Two routines work on a shared register file and emulated RAM using the MIPS convention: register
 * 29 is the stack pointer, 31 the return address, 4–6 the arguments, 2 the result, 16–18
 * callee-saved and 0 always zero. sub_002C4618 keeps its first argument in register 16 and calls
 * sub_002E0ED8 and then sub_002C46F0. After that it clears and updates fields of the object that
 * argument points to, and of a global block at 5308416 + 19760. Both routines test that block's
 * word at offset 1060 to choose which work runs. Each saves the registers it uses in a stack
 * frame, restores them, and passes the restored return address to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function @ 0x002C4618
    public static unsafe void sub_002C4618(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // frame setup.
        if (RuntimeDispatcher.CheckEntry(0x002C4618, ctx, ram)) return;
        // Reserves a 64-byte frame: register 31 goes at offset 0, and the full 128-bit registers
        // 18, 17 and 16 go at offsets 16, 32 and 48; the epilogue reads them back from the same
        // slots.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -64)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(18));
        // Adding register 0 is a plain copy; the first argument is kept in callee-saved register
        // 16 so it survives the calls below.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        // A return address is stored in register 31 before each call; 2901560 is this function's
        // own address, 2901528, plus 32.
        ctx->SetU64(31, 2901560u);
        // The second argument is kept in register 18 so that its bit 0 can still be tested after
        // both calls.
        ctx->SetU64(18, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        // Registers 4 and 5 still hold the incoming arguments, so sub_002E0ED8 receives them
        // unchanged.
        sub_002E0ED8(ctx, ram);
        ctx->SetU64(31, 2901568u);
        // sub_002C46F0 gets the saved first argument, because the previous call may have changed
        // register 4.
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_002C46F0(ctx, ram);
        ctx->SetS32(2, unchecked((int)5308416));
        // Register 17 holds the block address 5308416 + 19760 and is read again after the indirect
        // call below.
        ctx->SetS32(17, unchecked((int)(ctx->GetS32(2) + 19760)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 464u))));
        // A nonzero word at block offset 464 is used as a pointer, and bit 0 of its word at offset
        // 672 is set; when that word is zero, the write is skipped.
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        }
        else
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 672u))));
            ctx->SetU64(2, unchecked(ctx->GetU64(2) | 1UL));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 672u), unchecked(ctx->GetU32(2)));
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
        }
        // The zero test is taken before register 5 is set to 3, the second argument of the
        // indirect call.
        var cond_5 = unchecked(ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetS32(5, unchecked((int)3));
        if (!cond_5)
        {
            // The call goes through a table: the object's word at offset 1924 points to an entry
            // whose signed halfword at offset 8 is added to the object pointer to form the first
            // argument, and whose word at offset 12 is the target. For example, an object at
            // 0x1000 with a halfword of -8 passes 0xFF8.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 1924u))));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 8u))));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u))));
            uint addr_8 = unchecked(ctx->GetU32(3));
            ctx->SetU64(31, 2901632u);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(6) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(addr_8, ctx, ram);
        }
        // The word at the first argument's address is zeroed on both paths.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16)), unchecked(ctx->GetU32(0)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 1060u))));
        // The test on the block's word at offset 1060 is saved before register 2 is reused as the
        // base 5308416.
        var cond_9 = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, unchecked((int)5308416));
        if (!cond_9)
        {
            ctx->SetS32(1, unchecked((int)1065353216));
            ctx->SetFpuBits(0, unchecked(ctx->GetU32(1)));
            // The offset 4294944420 wraps around in 32-bit arithmetic, so this reads the word
            // 22876 bytes below 5308416.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294944420u))));
            ctx->SetS32(4, unchecked((int)-129));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 76u))));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 188u), unchecked(ctx->GetFpuBits(0)));
            // ANDing with -129 clears only bit 7 of the word at offset 76 before it is stored
            // back, while offsets 184 and 188 receive the bit pattern placed in the FPU register.
            ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(4)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 184u), unchecked(ctx->GetFpuBits(0)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 76u), unchecked(ctx->GetU32(2)));
        }
        // Bit 0 of the saved second argument decides whether sub_003BD250 runs, with its result
        // and the first argument then passed to sub_003BFF60.
        ctx->SetU64(2, unchecked(ctx->GetU64(18) & 1UL));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        }
        else
        {
            ctx->SetU64(31, 2901704u);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 2901716u);
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        }
        // Registers are restored and the 64-byte frame is popped, mirroring the prologue; register
        // 16 was already reloaded on each branch above.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 64)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function @ 0x002C46F0
    public static unsafe void sub_002C46F0(CpuContext* ctx, byte* ram)
    {
        // This is the same entry check as above; a true result skips the body.
        if (RuntimeDispatcher.CheckEntry(0x002C46F0, ctx, ram)) return;
        // Reserves a 48-byte frame with register 31 at offset 0 and registers 17 and 16 at offsets
        // 16 and 32; register 16 holds the object pointer throughout.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -48)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        // A nonzero word at object offset 92 becomes the second argument of sub_0040DE70, with
        // 5832704 - 30144 as the first argument and zero as the third; object offsets 92 and 104
        // are cleared afterwards.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 92u))));
        var cond_3 = unchecked(ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!cond_3)
        {
            ctx->SetS32(4, unchecked((int)5832704));
            ctx->SetU64(31, 2901788u);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + -30144)));
            sub_0040DE70(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 92u), unchecked(ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 104u), unchecked(ctx->GetU32(0)));
        }
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12u))));
        var cond_9 = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 17 gets 5308416 before the branch, so the block address can be formed at the
        // end even when the object's word at offset 12 is zero.
        ctx->SetS32(17, unchecked((int)5308416));
        if (!cond_9)
        {
            ctx->SetU64(31, 2901816u);
            // Register 4 is not set before this call; the result in register 2 becomes the
            // argument of sub_003E6FE8.
            sub_003E6F58(ctx, ram);
            ctx->SetU64(31, 2901824u);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_003E6FE8(ctx, ram);
            ctx->SetS32(3, unchecked((int)(ctx->GetS32(17) + 19760)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 1060u))));
            // This branch runs when the block's word at offset 1060 is zero, the opposite of the
            // check in sub_002C4618.
            var cond_15 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, unchecked((int)4849664));
            if (!cond_15)
            {
                // This uses the same table call as sub_002C4618, but the table pointer is the
                // first word of the object held at offset 36, with the halfword at 48, the target
                // at 52, and 3 in register 5.
                ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 36u))));
                var cond_17 = unchecked(ctx->GetU64(6) == ctx->GetU64(0));
                ctx->SetS32(5, unchecked((int)3));
                if (!cond_17)
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6)))));
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 48u))));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 52u))));
                    uint addr_20 = unchecked(ctx->GetU32(3));
                    ctx->SetU64(31, 2901872u);
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(6) + ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(addr_20, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 36u), unchecked(ctx->GetU32(0)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 40u), unchecked(ctx->GetU32(0)));
                // Register 2 is reloaded with 4849664 because the indirect call may have changed
                // it.
                ctx->SetS32(2, unchecked((int)4849664));
            }
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(17) + 19760)));
            // Reads a pointer from 4849664 + 1800 and clears its word at offset 32, then clears
            // object offsets 12 and 100; sub_003464F0's argument comes from block offset 400.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 1800u))));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 32u), unchecked(ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12u), unchecked(ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 100u), unchecked(ctx->GetU32(0)));
            ctx->SetU64(31, 2901912u);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 400u))));
            sub_003464F0(ctx, ram);
            // Only a nonzero result reaches sub_003E9EA8; if that call returns a nonzero pointer
            // whose word at offset 12 is not 1, sub_003E9798 gets that pointer with a zero second
            // argument.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 2901928u);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                sub_003E9EA8(ctx, ram);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                var cond_42 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)1));
                if (!cond_42)
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 12u))));
                    var cond_44 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, unchecked((int)(ctx->GetS32(17) + 19760)));
                    if (!cond_44)
                    {
                        ctx->SetU64(31, 2901960u);
                        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_003E9798(ctx, ram);
                    }
                }
            }
        }
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(17) + 19760)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 1060u))));
        // When block offset 1060 is zero, three extra sub_0040DE70 calls run first, each with a
        // third argument of 1; both paths then load the object's word at offset 16.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 16u))));
        }
        else
        {
            ctx->SetS32(4, unchecked((int)5832704));
            // Each second argument is built from a value whose low 16 bits are zero, ORed with a
            // 16-bit part, so 372899840 | 39267 simply fills in the low half.
            ctx->SetS32(5, unchecked((int)372899840));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + -16576)));
            ctx->SetU64(5, unchecked(ctx->GetU64(5) | 39267UL));
            ctx->SetU64(31, 2902000u);
            ctx->SetS32(6, unchecked((int)1));
            sub_0040DE70(ctx, ram);
            ctx->SetS32(4, unchecked((int)5767168));
            ctx->SetS32(5, unchecked((int)-714014720));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 21856)));
            ctx->SetU64(5, unchecked(ctx->GetU64(5) | 37446UL));
            ctx->SetU64(31, 2902024u);
            ctx->SetS32(6, unchecked((int)1));
            sub_0040DE70(ctx, ram);
            ctx->SetS32(4, unchecked((int)5767168));
            ctx->SetS32(5, unchecked((int)372899840));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 32008)));
            ctx->SetU64(5, unchecked(ctx->GetU64(5) | 39267UL));
            ctx->SetU64(31, 2902048u);
            ctx->SetS32(6, unchecked((int)1));
            sub_0040DE70(ctx, ram);
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 16u))));
        }
        // A nonzero word at object offset 16 is passed to one more sub_0040DE70 call, with 5308416
        // - 21344 as the first argument and 1 as the third.
        var cond_70 = unchecked(ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetS32(6, unchecked((int)1));
        if (!cond_70)
        {
            ctx->SetS32(4, unchecked((int)5308416));
            ctx->SetU64(31, 2902072u);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + -21344)));
            sub_0040DE70(ctx, ram);
        }
        // Restores registers 16, 17 and 31 from the frame and pops the 48-byte frame before
        // returning through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
