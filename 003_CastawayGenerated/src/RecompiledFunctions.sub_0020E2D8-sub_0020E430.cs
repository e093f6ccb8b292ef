/*
 * Two routines that drive guest code through a CpuContext and emulated RAM, using MIPS register
 * conventions: register 29 is the stack pointer, 31 the return address, 4 to 7 the arguments and 2
 * the result. Each routine first asks RuntimeDispatcher whether to run its body. It then saves
 * callee-saved registers on the guest stack, calls other routines of the class, restores the
 * registers and leaves through OnReturn. sub_0020E2D8 runs up to three checked stages on one
 * object and, if all return 1, calls sub_0020BE20 once for each entry index. sub_0020E430 can
 * first check a source object, then empties six slot lists in one row of a target object and
 * rebuilds them from the matching row of the source.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4 and returns in register 2 the result of the last stage
    /// that ran, so it returns 1 only when all three stages passed.
    /// </summary>
    public static unsafe void sub_0020E2D8(CpuContext* ctx, byte* ram)
    {
        // CheckEntry gets this routine's own entry address; when it returns true the body,
        // including the stack setup, must not run.
        if (RuntimeDispatcher.CheckEntry(2155224, ctx, ram)) return;
        // Reserves 112 bytes: registers 16 to 21 go to offsets 96 down to 16 as 128-bit values and
        // register 31 goes to offset 0, and the epilogue undoes exactly this.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        ctx->SetS32(16, 5308416);
        // Adding register 0, which reads as zero in MIPS, makes this a plain copy; register 17
        // holds the incoming object for the whole routine.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // 4294944424 is added in 32 bits, so it acts as an offset of −23128: with register 16 at
        // 5308416 the word is read from 5285288.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944424));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Each call is preceded by loading register 31 with a fixed return address, which routines
        // like these save and pass to OnReturn.
        ctx->SetU64(31, 2155276);
        // The base is copied into callee-saved register 21 because register 16 is reused, and the
        // same word at base−23128 is read again after the stages.
        ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0032B698(ctx, ram);
        ctx->SetS32(2, 4784128);
        // Passes a pointer 20 bytes into the object together with the word at 4784128+9812.
        ctx->SetS32(4, ctx->GetS32(17) + 20);
        ctx->SetU64(31, 2155292);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9812));
        sub_00262CE8(ctx, ram);
        // Clears the object's word at offset 16 before the stages; the innermost branch clears it
        // again after its loop.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, 0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2155380);
        // Register 16 becomes 1 alongside the call's arguments and is the value the first two
        // stage results are compared with; only the innermost branch reuses it as a counter.
        ctx->SetS32(16, 1);
        // sub_002087A0 is called with the object and 0, 1 or 2 before each of the three stage
        // calls; each later pair runs only if the previous stage returned exactly 1.
        sub_002087A0(ctx, ram);
        ctx->SetS32(20, 4849664);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2155400);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00209438(ctx, ram);
        // The stage result is kept in register 18 because it becomes the return value, so a
        // failing stage's result is returned unchanged.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        if (ctx->GetU64(18) == ctx->GetU64(16))
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2155424);
            ctx->SetS32(5, 1);
            sub_002087A0(ctx, ram);
            // Register 19 holds 1 for the third stage's comparison and is later reused as the base
            // for rereading the entry count.
            ctx->SetS32(19, 1);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2155444);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002098B8(ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(18) == ctx->GetU64(16))
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2155468);
                ctx->SetS32(5, 2);
                sub_002087A0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 2155484);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00209B08(ctx, ram);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                // The test is taken before register 2 is overwritten with the base 4784128.
                bool stageMatched = ctx->GetU64(18) == ctx->GetU64(19);
                ctx->SetS32(2, 4784128);
                if (stageMatched)
                {
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    // The word at 4784128+10172 is the entry count; a count of zero skips the
                    // loop.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 10172));
                    bool countIsZero = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!countIsZero)
                    {
                        // Indices run from 1 up to and including the count, and the count is
                        // reread each pass, so a callee that changes it changes the bound. With a
                        // count of 3, sub_0020BE20 gets 1, 2 and 3, and the test 3 < 3 ends the
                        // loop.
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        bool moreEntries;
                        do
                        {
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 2155340);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0020BE20(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 10172));
                            // Unsigned compare of the index just used against the freshly read
                            // count, done before the increment.
                            ctx->SetU64(2, (ctx->GetU64(16) < ctx->GetU64(2)) ? 1UL : 0UL);
                            moreEntries = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                        } while (moreEntries);
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, 0);
                }
            }
        }
        ctx->SetU64(31, 2155504);
        // Rereads the word at entry base−23128 through register 21 and passes it to sub_0034B118
        // on every path, whether the stages passed or not.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294944424));
        sub_0034B118(ctx, ram);
        // Indirect call: the object at 4849664+1664 points at offset 8 to a table whose entry has
        // a signed 16-bit adjustment at 40 and a function address at 44, and the adjusted object
        // pointer goes in register 4.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1664));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
        ctx->SetU64(31, 2155528);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        // Restores the saved registers and the return address from the same offsets, then frees
        // the 112-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Arguments: target object in register 4, first row number in 5, source object in 6, second
    /// row number in 7. Returns 0 if the source check fails; otherwise it returns the result of the
    /// last call made in register 2.
    /// </summary>
    public static unsafe void sub_0020E430(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2155568, ctx, ram)) return;
        // 576-byte frame: registers 16 to 23 and 30 at 432 to 560, register 31 at 416, a spill
        // word at 400, and scratch areas at 0, 80, 96, 368 and 384.
        ctx->SetS32(29, ctx->GetS32(29) + -576);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 496, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 464, ctx->GetVec(22));
        // The arguments are moved into callee-saved registers so they survive the many calls:
        // target in 20, first row number in 23, source in 22, second row number in 18.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 448, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 528, ctx->GetVec(18));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544, ctx->GetVec(17));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 512, ctx->GetVec(19));
        // OR-ing 8 into the stack pointer gives sp+8 when bit 3 is clear; sub_00262B80 is called
        // with sp, that address and 64, and sp is later passed in register 8 to each per-node
        // indirect call.
        ctx->SetU64(5, ctx->GetU64(29) | 8);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 480, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 432, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 416, ctx->GetU64(31));
        ctx->SetU64(31, 2155644);
        ctx->SetS32(6, 64);
        sub_00262B80(ctx, ram);
        bool proceed = true;
        // When the source and target are the same object, the check block is skipped.
        if (ctx->GetU64(22) == ctx->GetU64(20))
        {
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 2155660);
            // The area at sp+80 is set up by sub_003DE498 first; its first word later goes to
            // sub_0020C890.
            ctx->SetS32(4, ctx->GetS32(29) + 80);
            sub_003DE498(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 96);
            ctx->SetS32(5, ctx->GetS32(29) + 104);
            ctx->SetU64(31, 2155676);
            ctx->SetS32(6, 260);
            sub_00262B80(ctx, ram);
            // Indirect call through the table at source offset 12: signed adjustment at 88,
            // function at 92, with the 260-length area at sp+96 as the second argument.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12));
            ctx->SetS32(16, ctx->GetS32(29) + 96);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92));
            ctx->SetU64(31, 2155704);
            ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            ctx->SetU64(31, 2155712);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // The value sub_00262CD8 returns for sp+96 is passed to sub_003DE540 to fill sp+368,
            // and sub_003DEBD8 then fills sp+384 from sp+368.
            sub_00262CD8(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 368);
            ctx->SetU64(31, 2155724);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003DE540(ctx, ram);
            ctx->SetS32(16, ctx->GetS32(29) + 384);
            ctx->SetS32(17, ctx->GetS32(29) + 368);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2155744);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DEBD8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 384));
            ctx->SetU64(31, 2155756);
            ctx->SetS32(4, ctx->GetS32(29) + 80);
            sub_003DE5E0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 384));
            ctx->SetU64(31, 2155768);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // Each of the stack areas at sp+384, sp+368 and sp+80 gets one sub_003DE4A8 call with
            // its own address and first word. The call for sp+80 comes after sub_0020C890 because
            // that call needs its first word.
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 368));
            ctx->SetU64(31, 2155780);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetU64(31, 2155792);
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            sub_0020C890(ctx, ram);
            // A nonzero result from sub_0020C890 ends the routine with 0 in register 2 and no slot
            // work.
            bool resultIsZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
            if (!resultIsZero)
            {
                ctx->SetU64(31, 2155808);
                ctx->SetS32(4, ctx->GetS32(29) + 80);
                sub_003DE4A8(ctx, ram);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                proceed = false;
            }
            else
            {
                ctx->SetU64(31, 2155824);
                ctx->SetS32(4, ctx->GetS32(29) + 80);
                sub_003DE4A8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            }
        }
        if (proceed)
        {
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2155844);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // Calls sub_0020B040 with the source, the second row number, 0 and 0. The slot work
            // runs only on a result of exactly 1; any other value is returned as it is.
            sub_0020B040(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 1);
            bool firstSucceeded = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            if (firstSucceeded)
            {
                // Both row numbers are scaled by 4; the source's is stored at sp+400 so register
                // 18 is free for the list walk.
                ctx->SetS32(18, (int)ctx->GetU32(18) << 2);
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 400, ctx->GetU32(18));
                ctx->SetS32(21, (int)ctx->GetU32(23) << 2);
                // Register 30 keeps the first row number minus one, which is written into target
                // offset 304 for the copy.
                ctx->SetS32(30, ctx->GetS32(23) + -1);
                bool moreSlots;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 312));
                    ctx->SetS32(4, (int)ctx->GetU32(19) << 2);
                    ctx->SetS32(2, ctx->GetS32(21) + ctx->GetS32(2));
                    // Row lookup: the table pointer at target+312, plus the row number times 4,
                    // plus 4294967292, which wraps to −4, so rows start at 1. Row 2 reads the
                    // table's second word, which points at six 4-byte slot heads indexed by
                    // register 19.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    while (true)
                    {
                        // Walks the slot's linked list: each node has its next pointer at offset
                        // 0, an attached pointer at 4 and a signed 16-bit value at 8.
                        bool endOfList = ctx->GetU64(18) == ctx->GetU64(0);
                        ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
                        if (endOfList) break;
                        // The next pointer is read first, because the node's link word is zeroed
                        // below and could no longer lead to the rest of the list.
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                        if (ctx->GetU64(17) != ctx->GetU64(0))
                        {
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                            // With no attached object the field is simply zeroed. Otherwise the
                            // attached object's pointer at 8, when set, and then the attached
                            // object itself are each passed to sub_003BFF60 with the value
                            // sub_003BD250 returns, and the field is cleared.
                            if (ctx->GetU64(16) == ctx->GetU64(0))
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, 0);
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetU64(31, 2155960);
                                    sub_003BD250(ctx, ram);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                                    ctx->SetU64(31, 2155972);
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    sub_003BFF60(ctx, ram);
                                }
                                ctx->SetU64(31, 2155984);
                                sub_003BD250(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(31, 2155996);
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_003BFF60(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, 0);
                            }
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 2156012);
                            // Clears the link before the node goes to sub_003C0480 in register 4.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), 0);
                            sub_003C0480(ctx, ram);
                        }
                    }
                    // Once its list is walked the slot head is zeroed; the old index gives the
                    // address, and the increment stops the loop after slots 0 to 5.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 312));
                    ctx->SetS32(4, (int)ctx->GetU32(19) << 2);
                    ctx->SetS32(19, ctx->GetS32(19) + 1);
                    ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(3));
                    ctx->SetU64(5, (ctx->GetU64(19) < 6) ? 1UL : 0UL);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                    moreSlots = ctx->GetU64(5) != ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), 0);
                } while (moreSlots);
                // Saves target offset 304 in register 21, sets it to the first row number minus
                // one for the copy loop, and restores it when copying ends.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 304));
                ctx->SetS32(2, 4980736);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 304, ctx->GetU32(30));
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                // Register 30 becomes 4980736−25200 = 4955536, the base of a word table indexed by
                // slot; each slot's word goes to the indirect call in register 6.
                ctx->SetS32(30, ctx->GetS32(2) + -25200);
                ctx->SetU64(21, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 400));
                bool moreSourceSlots;
                do
                {
                    ctx->SetS32(6, (int)ctx->GetU32(19) << 2);
                    // Same row lookup on the source's table with the second row number, which is
                    // reloaded from sp+400 because register 2 is reused.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 312));
                    ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292));
                    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    bool slotIsEmpty = ctx->GetU64(17) == ctx->GetU64(0);
                    // The index is incremented before the body, so the end test sees the next
                    // index; empty source slots are skipped.
                    ctx->SetS32(19, ctx->GetS32(19) + 1);
                    if (!slotIsEmpty)
                    {
                        ctx->SetS32(18, ctx->GetS32(6) + ctx->GetS32(30));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12));
                        while (true)
                        {
                            // Per-node indirect call through target offset 12 (adjustment at 248,
                            // function at 252). Its arguments are the adjusted target, the node's
                            // attached pointer, the slot's word, the node's value at 8, sp in
                            // register 8 and 1 in register 9.
                            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                            ctx->SetS32(9, 1);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 248));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 252));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                            ctx->SetU64(31, 2156164);
                            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 8));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                            // The attached pointer is reread after the call, so the words copied
                            // are the ones in memory once the call is done.
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                            ctx->SetU64(31, 2156172);
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(5, 12);
                            ctx->SetU64(31, 2156188);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            // sub_003BFB58 gets 12 and 0, and the address it returns receives
                            // three words. These are the old attached object's first two words
                            // (zeros when there was none) and a zero third word, and the address
                            // then replaces the node's attached pointer.
                            sub_003BFB58(ctx, ram);
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                            if (ctx->GetU64(16) != ctx->GetU64(0))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            }
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                            if (ctx->GetU64(16) != ctx->GetU64(0))
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                            }
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, 0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
                            // Moves to the next source node; register 2 is reloaded from target
                            // offset 12 because the returned address overwrote it.
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            if (ctx->GetU64(17) == ctx->GetU64(0)) break;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12));
                        }
                    }
                    ctx->SetU64(2, (ctx->GetU64(19) < 6) ? 1UL : 0UL);
                    moreSourceSlots = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 400));
                } while (moreSourceSlots);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 304, ctx->GetU32(21));
                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 2156272);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // Calls sub_0020B598 with the target, the first row number and 0. Only a result of
                // 1 leads to sub_00209DC8 with the target and 0, whose register 2 then becomes the
                // return value.
                sub_0020B598(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, 1);
                bool secondSucceeded = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                if (secondSucceeded)
                {
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 2156300);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00209DC8(ctx, ram);
                }
            }
        }
        // Restores every saved register and the return address from the offsets used at entry,
        // then frees the 576-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 496));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 480));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 464));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 448));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 432));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 416));
        ctx->SetS32(29, ctx->GetS32(29) + 576);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
