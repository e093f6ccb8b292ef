/*
 * Two routines work on an emulated MIPS register file (ctx) and guest RAM, where register 29 is
 * the stack pointer, register 0 reads as zero and register 31 holds the value handed to
 * RuntimeDispatcher.OnReturn. sub_00296668 takes an object in r4 and finds the entry whose word at
 * +48 matches the current target's word at +60. It stores that entry in the target's +64 field.
 * Depending on bit 8 of the entry's +52 word, it then either makes one call through a shared,
 * lazily created handle or retargets the object through the target's +72 or +76 link. Retargeting
 * writes the new target to +1676, clears +1680 and calls sub_00296848, which reads those two
 * fields to drive a series of calls on a buffer at the base of its stack frame. Both routines save
 * the registers they use at fixed frame offsets and restore them on each exit after frame setup.
 */
namespace Castaway.Generated
{
    using Castaway.Core;

    public static partial class RecompiledFunctions
    {
        // .text at 0x00296668 to 0x00296847

        public static unsafe void sub_00296668(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true, the body is skipped before any stack
            // frame is built, so nothing needs restoring on that path.
            if (RuntimeDispatcher.CheckEntry(2713192u, ctx, ram))
                return;

            // Opens a 96-byte frame. r18, r16, r17, r19 and r20 go to offsets 48, 80, 64, 32 and
            // 16, and r31 goes to offset 0; the restore labels at the end read the same slots
            // back.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
            // r18 keeps the object passed in r4 for the whole routine; adding register 0 is a
            // plain copy because register 0 is zero.
            ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
            // The object's word at +1676 is the current target; zero means nothing is done and
            // control drops to the shared epilogue.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1676U));
            bool noTarget = ctx->GetU64(5) == ctx->GetU64(0);
            // r16 is reloaded from its saved slot before the branch, so the early-exit path leaves
            // it as the caller had it; the same pattern repeats before later exits.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            if (!noTarget)
            {
                // A nonzero word at target+8 or target+12 ends the routine with no change, and
                // each exit jumps to the label that restores only the registers not yet reloaded.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8U));
                bool firstFlagSet = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
                if (firstFlagSet)
                    goto RestoreR18;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12U));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
                    goto RestoreR19;
                }
                // r19 becomes the word at 5308416 + 20132. The candidate range is bounded by the
                // words at r19+540+768 (start) and r19+540+772 (end).
                ctx->SetS32(2, (int)5308416U);
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 60U));
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132U));
                ctx->SetS32(3, ctx->GetS32(19) + 540);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 768U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 772U));
                // r17 is the candidate count, end minus start. For start 4 and end 10 the loop can
                // run 6 times; a count of zero or less skips the search and leaves r3 as zero.
                ctx->SetS32(17, ctx->GetS32(2) - ctx->GetS32(4));
                bool emptyRange = ctx->GetS64(17) <= 0L;
                // r16 is the loop index starting at 0. It is incremented before the match test, so
                // after a hit it is one past the matching index.
                ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!emptyRange)
                {
                    ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                    bool moreEntries;
                    do
                    {
                        // Each pass calls sub_001DCB40 with r4 = r19, r5 = index and r6 = 1. The
                        // returned r2 is treated as an entry whose word at +48 is compared with
                        // the target's +60 word held in r20.
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 2713316UL);
                        ctx->SetS32(6, 1);
                        sub_001DCB40(ctx, ram);
                        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 48U));
                        bool matches = ctx->GetU64(2) == ctx->GetU64(20);
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        if (matches)
                            goto FoundMatch;
                        // A signed compare of index < count decides whether another entry is
                        // tried, and r4 is loaded with r19 again for the next call.
                        ctx->SetU64(2, ((ctx->GetS64(16) < ctx->GetS64(17)) ? 1UL : 0UL));
                        moreEntries = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                    } while (moreEntries);
                }
                // No entry matched, so zero is what gets stored in target+64 below.
                ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
            FoundMatch:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1676U));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 64U, ctx->GetU32(3));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1676U));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 64U));
                // With no assigned entry the routine exits after restoring r16. Otherwise
                // sub_0024D728 is called with that entry in r4.
                bool noAssigned = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
                if (!noAssigned)
                {
                    ctx->SetU64(31, 2713380UL);
                    sub_0024D728(ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1676U));
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64U));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52U));
                    // Tests bit 8 of the entry's +52 word: 256 >> 8 & 1 = 1 and 255 >> 8 & 1 = 0.
                    // A set bit takes the short path with base 4784128 in r16; a clear bit takes
                    // the longer path below.
                    ctx->SetS32(2, (ctx->GetS32(2) >> 8));
                    ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(16, (int)4784128U);
                    }
                    else
                    {
                        // sub_001AE7C8 receives sub_0024D728's result in r4 and target+60 in r5.
                        // r17 is set to 4784128 as the base of a handle word at +10540.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 60U));
                        ctx->SetU64(31, 2713424UL);
                        ctx->SetS32(17, 4784128);
                        sub_001AE7C8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540U));
                        // The handle word at 4784128 + 10540 is filled only while it is zero:
                        // sub_003C03B0 is called with 140, its result goes to sub_00273678, and
                        // that result is stored back. Both paths in this routine use this same
                        // word, so later calls find it set.
                        bool hasCached = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540U));
                        if (!hasCached)
                        {
                            ctx->SetU64(31, 2713444UL);
                            ctx->SetS32(4, 140);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, 2713452UL);
                            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                            sub_00273678(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10540U, ctx->GetU32(2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540U));
                        }
                        // Two constants are merged with OR into r5, and sub_002737C8 is called
                        // with the handle in r4.
                        ctx->SetS32(5, 927662080);
                        ctx->SetU64(31, 2713472UL);
                        ctx->SetU64(5, (ctx->GetU64(5) | 56554UL));
                        sub_002737C8(ctx, ram);
                        // A zero word at object+1672 ends the routine here, skipping both the
                        // retarget and the fallback.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1672U));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
                            goto RestoreR17;
                        }
                        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72U));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                // The first word of the +72 link decides the choice. A signed
                                // value below 9, such as 5, switches to the +72 link; 9 or more,
                                // or a zero +72 link, moves on to the +76 link.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetU64(2, ((ctx->GetS64(2) < 9L) ? 1UL : 0UL));
                                bool notBelowNine = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                                if (notBelowNine)
                                    goto CheckSecondLink;
                                // Before switching, +1680 is cleared and the link value is
                                // reloaded into r2, which SwitchTarget stores into +1676.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1680U, ctx->GetU32(0));
                                // The flag is the constant 1, so this jump to SwitchTarget is
                                // always taken.
                                int branchToSwitch = 1;
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72U));
                                if (branchToSwitch != 0)
                                    goto SwitchTarget;
                            }
                            if (ctx->GetU64(16) == ctx->GetU64(0))
                                goto Fallback;
                        CheckSecondLink:
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76U));
                            // When the +76 link is also zero, sub_002B90F8 is called with the
                            // object instead of switching.
                            bool noSecondLink = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                            if (noSecondLink)
                                goto Fallback;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1680U, ctx->GetU32(0));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76U));
                        SwitchTarget:
                            ctx->SetU64(31, 2713568UL);
                            // The new target is stored before sub_00296848 runs, because that
                            // routine reads +1676 and +1680 from the object in r4, which is still
                            // r18.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1676U, ctx->GetU32(2));
                            sub_00296848(ctx, ram);
                            // As after the fallback, the constant flag makes this exit
                            // unconditional, so the longer path never reaches the code below its
                            // block.
                            int branchAfterSwitch = 1;
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
                            if (branchAfterSwitch != 0)
                                goto RestoreR17;
                        }
                    Fallback:
                        ctx->SetU64(31, 2713584UL);
                        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                        sub_002B90F8(ctx, ram);
                        int branchAfterFallback = 1;
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
                        if (branchAfterFallback != 0)
                            goto RestoreR17;
                    }
                    // Reached only when bit 8 was set, with r16 = 4784128. This is the same handle
                    // word as on the other path, and it is created the same way when zero.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(5, 716111872);
                    }
                    else
                    {
                        ctx->SetU64(31, 2713612UL);
                        ctx->SetS32(4, 140);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 2713620UL);
                        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540U, ctx->GetU32(2));
                        ctx->SetS32(5, 716111872);
                    }
                    // sub_002737C8 is called with the handle and a different OR-merged constant
                    // than on the other path.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540U));
                    ctx->SetU64(31, 2713640UL);
                    ctx->SetU64(5, (ctx->GetU64(5) | 62296UL));
                    sub_002737C8(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
                }
            }
        // The labels form a staged epilogue: each entry point restores only the registers still
        // holding working values. All paths then reload r20 and r31, release the 96 bytes and pass
        // r31 to RuntimeDispatcher.OnReturn.
        RestoreR17:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        RestoreR18:
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        RestoreR19:
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ((ctx->GetU32(31))));
        }

        public static unsafe void sub_00296848(CpuContext* ctx, byte* ram)
        {
            // Same entry check as above; a true result returns before the 64-byte frame is built.
            if (RuntimeDispatcher.CheckEntry(2713672u, ctx, ram))
                return;

            // Saves r16 at offset 48 and r31 at offset 32. The address sp is passed as r4 to every
            // helper below, so those calls share the stack bytes below offset 32.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU64(31));
            // r16 keeps the object. Its +1676 word is the current target and its +1680 word a
            // second pointer; when both are zero the routine returns without calling anything.
            ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1676U));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1680U));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
                    goto Epilogue;
                }
            }
            ctx->SetU64(31, 2713720UL);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            // sub_0027CA40 is called on the buffer first and sub_0027CA60 with r5 = 2 last, so
            // each path past the zero check brackets its work between these two calls.
            sub_0027CA40(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1676U));
            // With no current target, r5 takes the +1680 word directly and only the step after
            // this block runs.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1680U));
            }
            else
            {
                ctx->SetU64(31, 2713740UL);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                sub_0027D850(ctx, ram);
                // 5046272 minus 27064 gives 5019208, which is passed as the second argument to
                // sub_0027DA00.
                ctx->SetS32(5, (int)5046272U);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 2713756UL);
                ctx->SetS32(5, (ctx->GetS32(5) + -27064));
                sub_0027DA00(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetU64(31, 2713768UL);
                ctx->SetS32(5, 1);
                sub_00276758(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1676U));
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                // The target's words at +20 and +24 are passed after subtracting 18 and 46; a +20
                // word of 100, for example, gives 82.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20U));
                ctx->SetU64(31, 2713788UL);
                ctx->SetS32(5, (ctx->GetS32(5) + -18));
                sub_0027DB58(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1676U));
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24U));
                ctx->SetU64(31, 2713808UL);
                ctx->SetS32(5, (ctx->GetS32(5) + -46));
                sub_0027DCC8(ctx, ram);
                ctx->SetU64(31, 2713816UL);
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                sub_0027D910(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1676U));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // sub_0027A1D0 is called only when both the object's first word and its +28 word
                // are nonzero. It gets r4 = the +28 word, r5 = the target's +48 word, r6 = the
                // OR-merged constant, r7 = the object's +124 word and r8 = 0.
                bool noOwner = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48U));
                if (!noOwner)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28U));
                    bool noHandle = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(6, 985530368);
                    if (!noHandle)
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124U));
                        ctx->SetU64(6, (ctx->GetU64(6) | 64602UL));
                        ctx->SetU64(31, 2713860UL);
                        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_0027A1D0(ctx, ram);
                    }
                }
                // r5 is then replaced by the +1680 word, so on both paths the next step depends on
                // that field.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1680U));
            }
            // When +1680 is nonzero, its +48 word goes to r5 and the same guarded sub_0027A1D0
            // call is made with another constant. r4 is reset to the buffer address on every path
            // so sub_0027CA60 receives it; after a retarget in sub_00296668, +1680 has just been
            // cleared and this step is skipped.
            bool noPending = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            if (!noPending)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                bool noPendingOwner = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 48U));
                if (!noPendingOwner)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28U));
                    if (ctx->GetU64(4) == ctx->GetU64(0))
                    {
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    }
                    else
                    {
                        ctx->SetS32(6, -583729152);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124U));
                        ctx->SetU64(6, (ctx->GetU64(6) | 26638UL));
                        ctx->SetU64(31, 2713916UL);
                        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_0027A1D0(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    }
                }
            }
            ctx->SetU64(31, 2713928UL);
            ctx->SetS32(5, 2);
            sub_0027CA60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        // Restores r31, releases the 64-byte frame and hands r31 to RuntimeDispatcher.OnReturn;
        // the early exit joins here with r16 already restored.
        Epilogue:
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ((ctx->GetU32(31))));
        }
    }
}
