/*
 * Carries out one routine against a register context and RAM. It builds a 96-byte stack frame,
 * then uses the selector in register 6 (through a five-entry jump table) and the code in register
 * 5 to set a flag in register 18 and a slot number. The slot picks a record pointer from a table
 * reached through register 4. Guarded by the results of sub_00454948 and sub_00454908, the routine
 * then clamps the float from FPU register 12 to a range and calls sub_00134BD0 to fill two
 * index/float pairs on the stack. It writes those pairs through sub_004548B0, then writes 0.0 for
 * the other indices below the sub_00454908 bound.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x00134400
    public static unsafe void sub_00134400(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the method returns before
        // touching the stack or any register, so nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x00134400u, ctx, ram))
        {
            return;
        }

        // Register 29 is the stack pointer. The 96-byte frame holds register 16 at +64, 17 at +48,
        // 18 at +32, register 31 at +16 and FPU register 20 at +80, and every exit through
        // Epilogue reloads them.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        // Register 6 is the jump-table selector. The unsigned compare turns negative values into
        // huge ones, so only 0 to 4 use the table and anything else falls to L_001344E4.
        ctx->SetU64(2, (ulong)((ctx->GetU64(6) < 5ul) ? 1 : 0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetFpuBits(20));
        // Register 0 reads as zero throughout, so adding it is a plain copy. Register 16 keeps the
        // incoming register 4, whose first word is later used as the base of the slot table.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // The incoming float is parked in FPU register 20 because FPU register 12 is reused as an
        // argument for later calls.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        bool outOfTable = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));

        if (!(outOfTable))
        {
            // The two adds form the table address 0x004AA5D0; for selector 3, the entry read is at
            // 0x004AA5DC.
            ctx->SetS32(2, unchecked((int)0x004B0000));
            ctx->SetS32(3, ((int)ctx->GetU32(6)) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFA5D0));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint target = ctx->GetU32(4);
            // Each known entry maps to a label below. Any other value read from RAM is handed to
            // JumpIndirect, and this method returns without running Epilogue.
            switch (target)
            {
                case 0x00134444:
                    goto L_00134444;
                case 0x00134474:
                    goto L_00134474;
                case 0x00134490:
                    goto L_00134490;
                case 0x001344A4:
                    goto L_001344A4;
                case 0x001344D4:
                    goto L_001344D4;
            }

            RuntimeDispatcher.JumpIndirect(target, ctx, ram);
            return;

// Every path from this case reaches SelectEntry with register 18 cleared and register 3 holding
// whether register 5 is below 26 as a signed value. The later compares only change register 2,
// which SelectEntry recomputes.
L_00134444:
            ctx->SetU64(3, (ulong)((ctx->GetS64(5) < 26L) ? 1 : 0));
            bool below26 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            if (below26)
            {
                goto SelectEntry;
            }

            ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 31L) ? 1 : 0));
            bool below31 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 35L) ? 1 : 0));
            if (below31)
            {
                goto SelectEntry;
            }

            bool notBelow35 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 33L) ? 1 : 0));
            if (notBelow35 || !(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                goto SelectEntry;
            }

            goto SelectEntry;

// Register 18 becomes 1 when register 5 is 35 or 39 and 0 otherwise. For example, 39 fails the
// first compare, matches the second and falls through to the store of 1.
L_00134474:
            ctx->SetS32(2, 35);
            bool is35 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(2, 39);
            if (!(is35))
            {
                bool not39 = !(ctx->GetU64(5) == ctx->GetU64(2));
                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                if (not39)
                {
                    goto CheckLowRange;
                }
            }

            bool always1 = true;
            ctx->SetS32(18, 1);
            if (always1)
            {
                goto CheckLowRange;
            }

// Register 18 ends at 0 whether or not register 5 is 35; only the route to CheckLowRange differs.
L_00134490:
            ctx->SetS32(2, 35);
            if (!(ctx->GetU64(5) == ctx->GetU64(2)))
            {
                ctx->SetS32(2, 39);
                goto L_001344E4;
            }

            bool always2 = true;
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            if (always2)
            {
                goto CheckLowRange;
            }

// Register 5 minus 26 is compared unsigned against 11, so only codes 26 to 36 index the second
// table at 0x004AA5F0. Other codes, including values below 26 that wrap to huge numbers, clear
// register 18.
L_001344A4:
            ctx->SetS32(3, ctx->GetS32(5) + unchecked((int)0xFFFFFFE6));
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 11ul) ? 1 : 0));
            bool outOfSubTable = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)0x004B0000));
            if (outOfSubTable)
            {
                goto L_001344E4;
            }

            ctx->SetS32(3, ((int)ctx->GetU32(3)) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFA5F0));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint subTarget = ctx->GetU32(4);
            // A second-table entry either sets register 18 to 1 (L_001344CC) or clears it
            // (L_001344E4); for code 30 the word is read at 0x004AA600.
            switch (subTarget)
            {
                case 0x001344CC:
                    goto L_001344CC;
                case 0x001344E4:
                    goto L_001344E4;
            }

            RuntimeDispatcher.JumpIndirect(subTarget, ctx, ram);
            return;

L_001344CC:
            bool always3 = true;
            ctx->SetS32(18, 1);
            if (always3)
            {
                goto CheckLowRange;
            }

// Register 18 ends at 1 only when register 5 is 31, which jumps to SelectEntry with register 3
// already 0. Other codes leave the if and clear register 18 at L_001344E4.
L_001344D4:
            ctx->SetS32(2, 31);
            ctx->SetS32(18, 1);
            bool is31 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetU64(3, (ulong)((ctx->GetS64(5) < 26L) ? 1 : 0));
            if (is31)
            {
                goto SelectEntry;
            }
        }

// Selectors of 5 or more also arrive here, so they run with register 18 cleared.
L_001344E4:
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));

CheckLowRange:
        ctx->SetU64(3, (ulong)((ctx->GetS64(5) < 26L) ? 1 : 0));

// Register 5 picks the slot. Codes below 26 exit with nothing done, 26 to 30 give slots 0 to 4, 33
// and 34 give slots 7 and 8, and 31, 32 or 35 and above exit.
SelectEntry:
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }
        else
        {
            ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 31L) ? 1 : 0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, ctx->GetS32(5) + unchecked((int)0xFFFFFFE6));
            }
            else
            {
                ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 35L) ? 1 : 0));
                bool notBelow35b = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 33L) ? 1 : 0));
                if (notBelow35b)
                {
                    goto RestoreS0;
                }

                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                    goto Epilogue;
                }

                ctx->SetS32(3, ctx->GetS32(5) + unchecked((int)0xFFFFFFE6));
            }

            // For a slot of 15 or more, the slot becomes 14 when register 5 is 26 or more
            // unsigned; otherwise it is the result of sub_00129E30 on register 5, minus 26.
            ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 15ul) ? 1 : 0));
            bool below15 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            if (!below15)
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(5) < 26ul) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, 14);
                }
                else
                {
                    // Before each call, register 31 is set to the address that follows the call in
                    // the routine.
                    ctx->SetU64(31, 0x00134538u);
                    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                    sub_00129E30(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(2) + unchecked((int)0xFFFFFFE6));
                }
            }

            // Only the low byte of the slot is used; it is scaled by four and added to the word at
            // register 16, so slot 8 reads the pointer 32 bytes past that base. A zero pointer
            // ends the method.
            ctx->SetU64(2, ctx->GetU64(2) & 255ul);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, ((int)ctx->GetU32(2)) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                goto Epilogue;
            }

            // The word at offset 380 of the selected record becomes register 17, the first
            // argument of every later sub_0045 call; zero ends the method.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u));
            if (ctx->GetU64(17) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                goto Epilogue;
            }

            ctx->SetU64(31, 0x0013456Cu);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // Nothing is written unless sub_00454948 on register 17 returns a positive value in
            // register 2.
            sub_00454948(ctx, ram);
            bool notPositive = ctx->GetS64(2) <= 0L;
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!notPositive)
            {
                ctx->SetU64(31, 0x0013457Cu);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // The sub_00454908 result for register 18 must be at least the first word of the
                // structure whose pointer sits at +24 of the record pointed to by register 16's +8
                // word; otherwise the method exits.
                sub_00454908(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(4)) ? 1 : 0));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                    goto Epilogue;
                }

                // FPU register 20 is clamped to the floats at +16 and +20 of that structure. With
                // input 5.0 and bounds 1.0 and 3.0, the first compare keeps 5.0 and the second
                // lowers it to 3.0. If the low bound exceeds the high one, the high one wins.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                }

                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                }

                // Register 0's zero bits give 0.0f. The slots start as float 0.0 at +0, index 0 at
                // +4, float 0.0 at +8 and index -1 at +12. Their addresses go to sub_00134BD0 in
                // registers 5 to 8, along with register 16 and the clamped float.
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->SetS32(2, -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                // The OR gives +4, +8 or +12 only while the stack pointer's low four bits are
                // clear.
                ctx->SetU64(6, ctx->GetU64(29) | 4u);
                ctx->SetU64(7, ctx->GetU64(29) | 8u);
                ctx->SetU64(31, 0x001345F0u);
                ctx->SetU64(8, ctx->GetU64(29) | 12u);
                sub_00134BD0(ctx, ram);
                // The pair at +4/+0 is written only when three checks pass: its index is
                // non-negative, register 18 is below the unsigned sub_00454908 result, and the
                // index is below the sub_00454948 result for register 18.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                bool firstNegative = ctx->GetS64(2) < 0L;
                // The second index is loaded now so that the path skipping the first pair has it
                // ready for the negative test.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));

                if (!firstNegative)
                {
                    ctx->SetU64(31, 0x00134604u);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00454948(ctx, ram);
                    ctx->SetU64(2, (ulong)((ctx->GetU64(18) < ctx->GetU64(2)) ? 1 : 0));
                    bool firstOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

                    if (!(firstOutOfRange))
                    {
                        ctx->SetU64(31, 0x00134618u);
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00454908(ctx, ram);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(6) < ctx->GetS64(2)) ? 1 : 0));
                        bool firstTooLarge = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if (!(firstTooLarge))
                        {
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x00134634u);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_004548B0(ctx, ram);
                        }
                    }

                    // The second index is reloaded because the calls above overwrote register 2.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                }

                // The pair at +12/+8 goes through the same checks. Register 16 is reset to 0 as
                // the loop counter; its pointer is restored from +64 on exit.
                bool secondNegative = ctx->GetS64(2) < 0L;
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (secondNegative)
                {
                    goto LoopCondition;
                }

                ctx->SetU64(31, 0x00134648u);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00454948(ctx, ram);
                ctx->SetU64(2, (ulong)((ctx->GetU64(18) < ctx->GetU64(2)) ? 1 : 0));
                bool secondOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

                if (!(secondOutOfRange))
                {
                    ctx->SetU64(31, 0x0013465Cu);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_00454908(ctx, ram);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(6) < ctx->GetS64(2)) ? 1 : 0));
                    bool secondTooLarge = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    if (!(secondTooLarge))
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x00134678u);
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_004548B0(ctx, ram);
                    }
                }

                bool always4 = true;
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (always4)
                {
                    goto LoopCondition;
                }

// Each index from 0 up to the sub_00454908 bound, except the two chosen ones, gets 0.0 under the
// same range checks. With a bound of 4 and indices 1 and 3, indices 0 and 2 are written.
LoopBody:
                bool isFirstIndex = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                if (!(isFirstIndex))
                {
                    // Register 2 now holds the second index, so a match only increments the
                    // counter.
                    if (ctx->GetU64(16) == ctx->GetU64(2))
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        goto LoopCondition;
                    }

                    ctx->SetU64(31, 0x00134698u);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00454948(ctx, ram);
                    ctx->SetU64(2, (ulong)((ctx->GetU64(18) < ctx->GetU64(2)) ? 1 : 0));
                    bool loopOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

                    if (!(loopOutOfRange))
                    {
                        ctx->SetU64(31, 0x001346ACu);
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00454908(ctx, ram);
                        ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                        bool loopTooLarge = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

                        if (!(loopTooLarge))
                        {
                            ctx->SetFpuBits(12, ctx->GetU32(0));
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x001346C8u);
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_004548B0(ctx, ram);
                        }
                    }
                }

                ctx->SetS32(16, ctx->GetS32(16) + 1);

// The bound is queried again on every pass, and register 2 gets the first index for the comparison
// at LoopBody. When the counter reaches the bound, control falls into RestoreS0.
LoopCondition:
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001346D8u);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00454908(ctx, ram);
                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                bool moreItems = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                if (moreItems)
                {
                    goto LoopBody;
                }
            }

RestoreS0:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        }

// Register 31 is reloaded from +16 because every call above overwrote it. OnReturn then receives
// the caller's address after the frame is released.
Epilogue:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
