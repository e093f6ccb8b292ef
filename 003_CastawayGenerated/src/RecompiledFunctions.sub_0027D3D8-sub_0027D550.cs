/*
 * Runs one update step on a record whose address arrives in register 4, up to three times, with a
 * different source address each time. Each step runs only while the record's first word and its
 * word at offset 4 are both nonzero. It calls sub_0047CA6C on the source and adds the result from
 * register 2 to the word at offset 16, calls sub_0027D0F8 on the record when that total is not
 * below the word at offset 12, then calls sub_0047C954 and advances the offset-4 word by the same
 * result. sub_0027D3D8 and sub_0027D550 differ only in their fixed source constants and register
 * 31 values, and sub_0027D548 shifts the stack before running sub_0027D550.
 */
namespace Castaway.Generated
{
    using System.Runtime.CompilerServices;
    using Castaway.Core;

    public static partial class RecompiledFunctions
    {
        // sub_0027D3D8 @ 0x0027D3D8
        public static unsafe void sub_0027D3D8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the whole body is skipped before any frame is built,
            // so no registers are saved or restored and OnReturn is not reached from here.
            if (RuntimeDispatcher.CheckEntry(0x0027D3D8u, ctx, ram)) return;
            // Opens a 208-byte frame, and every save and restore below is addressed from this new
            // register 29. The area from the frame base up to offset 0x80 is free, and the middle
            // step passes it to callees as a work area.
            ctx->SetS32(29, (ctx->GetS32(29) + -208));
            ctx->SetS32(2, 4980736);
            // Registers 16 to 19 are saved in full as 128-bit values, because the body overwrites
            // all four and they must be restored before returning.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0u, ctx->GetVec(18));
            // Keeps the record address (first argument) in register 16 and the second argument in
            // register 18, since registers 4 and 5 are overwritten by every call's setup.
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetVec(19));
            ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0u, ctx->GetVec(17));
            // Register 31 is saved here because it is overwritten before each call below. The
            // saved copy is read back at the end and given to OnReturn.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetU64(31));
            // The first gate: a zero word at the record's base skips the first step and leaves
            // register 3 at zero.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool bc184 = ctx->GetU64(3) == ctx->GetU64(0);
            // Source address for the first step: 4980736 + 176 = 4980912, kept in register 19 so
            // it outlives the call to sub_0047CA6C.
            ctx->SetS32(19, (ctx->GetS32(2) + 176));
            if (!bc184)
            {
                // The second gate: a zero word at offset 4 also skips the step. Both words must be
                // nonzero for the calls to run.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                bool bc1a0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, 4980736);
                if (!bc1a0)
                {
                    ctx->SetU64(31, 2610204);
                    ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                    // Called with the source in register 4. Its result in register 2 is copied to
                    // register 17 at once, because the calls that follow may overwrite register 2.
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                    // Adds the result to the word at offset 16. For example, 100 there plus 20
                    // returned gives 120, and that sum is written back at offset 16 before any
                    // further call.
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(17)));
                    // Register 3 becomes 1 only when the new sum is below the word at offset 12.
                    // With 120 against 128 it is 1 and sub_0027D0F8 is skipped; against 120 or
                    // less it is 0 and the call runs.
                    ctx->SetU64(3, (((ctx->GetU64(2) < ctx->GetU64(3))) ? 1UL : 0UL));
                    bool bc2a4 = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                    if (bc2a4)
                    {
                        ctx->SetU64(31, 2610240);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        // Receives the record address in register 4, after the offset-16 word has
                        // already been updated.
                        sub_0027D0F8(ctx, ram);
                    }
                    // The offset-4 word is read again after sub_0027D0F8, so any change that call
                    // makes to it is what sub_0047C954 receives as its first argument, with the
                    // same source as its second.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(31, 2610252);
                    ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    // The offset-4 word is read once more after sub_0047C954 and then advanced by
                    // the result saved in register 17. With 0x1000 stored and 20 returned, 0x1014
                    // is written back.
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(17)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                }
            }
            // The middle step's call always runs, with no gate. Register 5 gets 4980736 − 1664 =
            // 4979072, register 6 gets the second argument, and register 4 gets the frame base.
            ctx->SetS32(5, 4980736);
            ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(5) + -1664));
            ctx->SetU64(31, 2610284);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003D6990(ctx, ram);
            // The record's base word is re-read after sub_003D6990, so the gate uses the value as
            // it stands after that call.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool bc678 = ctx->GetU64(3) == ctx->GetU64(0);
            // Register 2 is set to 4980736 on every path through this block. The gate at the end
            // depends on that to derive the third source address.
            ctx->SetS32(2, 4980736);
            if (!bc678)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                bool bc694 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4980736);
                if (!bc694)
                {
                    ctx->SetU64(31, 2610316);
                    // This step uses the frame base as its source, which is the same area given to
                    // sub_003D6990 just before.
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(17)));
                    ctx->SetU64(3, (((ctx->GetU64(2) < ctx->GetU64(3))) ? 1UL : 0UL));
                    bool bc794 = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                    if (bc794)
                    {
                        ctx->SetU64(31, 2610352);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_0027D0F8(ctx, ram);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(31, 2610364);
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(17)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                    ctx->SetS32(2, 4980736);
                    // The base word is re-read after this step's calls so that the third gate sees
                    // its current value. On the paths that skip the step, register 3 still holds
                    // the value read after sub_003D6990.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
            }
            bool bcb34 = ctx->GetU64(3) == ctx->GetU64(0);
            // Third source address: 4980736 + 1192 = 4981928. This replaces the second argument in
            // register 18, which is no longer needed once sub_003D6990 has been given it.
            ctx->SetS32(18, (ctx->GetS32(2) + 1192));
            if (!bcb34)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                // Same offset-4 gate as the first two steps. The calls below repeat the update
                // pattern with register 18 as the source.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 2610412);
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(17)));
                    ctx->SetU64(3, (((ctx->GetU64(2) < ctx->GetU64(3))) ? 1UL : 0UL));
                    bool bcc34 = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                    if (bcc34)
                    {
                        ctx->SetU64(31, 2610448);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_0027D0F8(ctx, ram);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(31, 2610460);
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(17)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                }
            }
            // Restores the saved registers before the frame is released, so the caller gets back
            // registers 16 to 19 and 31 as they were on entry.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x80u));
            // Releases the 208-byte frame, returning register 29 to its value at entry.
            ctx->SetS32(29, (ctx->GetS32(29) + 208));
            // Hands the saved return value in register 31 to the dispatcher instead of returning
            // to a fixed place.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_0027D548 @ 0x0027D548
        public static unsafe void sub_0027D548(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0027D548u, ctx, ram)) return;
            // Raises register 29 by 208 before running sub_0027D550, which lowers it by 208 on
            // entry and raises it again on exit. That function's frame therefore starts at this
            // function's entry stack pointer, and register 29 ends 208 higher than it was on
            // entry. The value is already raised by 208 even when sub_0027D550's entry check
            // returns early.
            ctx->SetS32(29, (ctx->GetS32(29) + 208));
            sub_0027D550(ctx, ram);
        }

        // sub_0027D550 @ 0x0027D550
        public static unsafe void sub_0027D550(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x0027D550u, ctx, ram)) return;
            ctx->SetS32(29, (ctx->GetS32(29) + -208));
            ctx->SetS32(2, 4980736);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0u, ctx->GetVec(18));
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetVec(19));
            ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool bc38c = ctx->GetU64(3) == ctx->GetU64(0);
            // Same layout as sub_0027D3D8, but the first source is 4980736 + 192 = 4980928.
            ctx->SetS32(19, (ctx->GetS32(2) + 192));
            if (!bc38c)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                bool bc3a8 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, 4980736);
                if (!bc3a8)
                {
                    ctx->SetU64(31, 2610580);
                    ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(17)));
                    ctx->SetU64(3, (((ctx->GetU64(2) < ctx->GetU64(3))) ? 1UL : 0UL));
                    bool bc4ac = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                    if (bc4ac)
                    {
                        ctx->SetU64(31, 2610616);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_0027D0F8(ctx, ram);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(31, 2610628);
                    ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(17)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                }
            }
            ctx->SetS32(5, 4980736);
            ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
            // The middle call's constant is the same as in sub_0027D3D8: 4980736 − 1664 = 4979072.
            ctx->SetS32(5, (ctx->GetS32(5) + -1664));
            ctx->SetU64(31, 2610660);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003D6990(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool bc860 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!bc860)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                bool bc87c = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4980736);
                if (!bc87c)
                {
                    ctx->SetU64(31, 2610692);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(17)));
                    ctx->SetU64(3, (((ctx->GetU64(2) < ctx->GetU64(3))) ? 1UL : 0UL));
                    bool bc97c = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                    if (bc97c)
                    {
                        ctx->SetU64(31, 2610728);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_0027D0F8(ctx, ram);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(31, 2610740);
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(17)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                    ctx->SetS32(2, 4980736);
                    // As in the first function, the base word is re-read here so the last gate
                    // sees its value after the middle step.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
            }
            bool bce10 = ctx->GetU64(3) == ctx->GetU64(0);
            // The third source here is 4980736 + 1152 = 4981888, since register 2 was set to
            // 4980736 on every path above.
            ctx->SetS32(18, (ctx->GetS32(2) + 1152));
            if (!bce10)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 2610788);
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(17)));
                    ctx->SetU64(3, (((ctx->GetU64(2) < ctx->GetU64(3))) ? 1UL : 0UL));
                    bool bce50 = ctx->GetU64(3) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                    if (bce50)
                    {
                        ctx->SetU64(31, 2610824);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        // As in the earlier steps, sub_0027D0F8 runs only when the updated
                        // offset-16 word is not below the word at offset 12.
                        sub_0027D0F8(ctx, ram);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(31, 2610836);
                    ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(17)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x80u));
            // Releases this function's frame. When entered through sub_0027D548, register 29 stays
            // 208 above that function's entry value.
            ctx->SetS32(29, (ctx->GetS32(29) + 208));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
