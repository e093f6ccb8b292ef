/*
 * Updates a structure whose address arrives in register 4 and stays in register 16 for the whole
 * body, following MIPS conventions: register 29 is the stack pointer, 31 the return address,
 * register 0 reads as zero, arguments go in 4 and 5, and a float result comes back in FPU register
 * 0. A counter at offset 296+200 (496) is incremented, and the main body runs only while the new
 * value is below 2. The body copies 12 bytes from offset 296 to offset 0, ramps the float fields
 * at 324, 336 and 320 up or down using direction words at 328 and 332, and multiplies them into
 * the float behind the pointer at offset 356. When that pointer is non-null, the body finally
 * copies the 12-byte snapshot into the pointed-to object and calls sub_0033B060.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;


namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static unsafe void sub_0033AA80(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher check returns true, the function exits before touching the stack, so
        // the epilogue and OnReturn below are skipped too.
        if (RuntimeDispatcher.CheckEntry(3385984u, ctx, ram)) return;

        (*ctx).SetS32(29, ((*ctx).GetS32(29) + -48));
        // Reserves a 48-byte frame and saves the full 128-bit registers 16 and 17 at offsets 32
        // and 16. The epilogue restores them from the same slots, so the offsets must stay
        // matched.
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 32u), (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 16u), (*ctx).GetVec(17));
        (*ctx).SetU64(16, ((*ctx).GetU64(4) + (*ctx).GetU64(0)));
        // The return address is saved because the calls below overwrite register 31 to mark where
        // they return.
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(4, -3);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 340u)));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 496u)));
        (*ctx).SetU64(2, ((*ctx).GetU64(2) & (*ctx).GetU64(4)));
        (*ctx).SetS32(3, ((*ctx).GetS32(3) + 1));
        // Before this store, the word at 340 was ANDed with -3, which clears only bit value 2.
        // Both this store and the counter store at 27 happen whether or not the body runs.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 340u), (*ctx).GetU32(2));
        (*ctx).SetU64(4, (((*ctx).GetS64(3) < 2L) ? 1UL : 0UL));
        // The flag is the result of "new counter < 2" (signed). For example, a stored 0 becomes 1
        // and the body runs; a stored 1 becomes 2 and it is skipped. A negative counter also runs
        // the body.
        bool branchCond0 = ((*ctx).GetU64(4) == (*ctx).GetU64(0));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 496u), (*ctx).GetU32(3));
        if (!branchCond0)
        {
            // The left/right pair loads the doubleword at offsets 296..303 without any alignment
            // requirement. Together with the word at 304, it moves 12 bytes.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((*ctx).GetU32(16) + 303u));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((*ctx).GetU32(16) + 296u));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 304u)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((*ctx).GetU32(16) + 7u));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((*ctx).GetU32(16) + 0u));
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 8u), (*ctx).GetU32(3));
            (*ctx).SetS32(2, 5308416);
            (*ctx).SetU64(31, 3386076ul);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 19584u)));
            // The argument in register 4 is a word read from a fixed global address. The float the
            // call returns is copied into FPU register 2 and used as the blend factor at 65-67.
            sub_00308258(ctx, ram);
            (*ctx).SetS32(2, 5308416);
            (*ctx).SetFpuBits(2, (*ctx).GetFpuBits(0));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 20224u)));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(3) + 688u)));
            // Register 2 holds the word at offset 688 of the object pointed to by a global. If
            // that word is zero, register 4 stays 0. Otherwise, XOR with 8 makes register 4 = 1
            // exactly when the word differs from 8.
            bool branchCond1 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
            (*ctx).SetU64(4, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
            if (!branchCond1)
            {
                (*ctx).SetU64(2, ((*ctx).GetU64(2) ^ 8UL));
                (*ctx).SetU64(4, (((*ctx).GetU64(0) < (*ctx).GetU64(2)) ? 1UL : 0UL));
            }
            // A non-zero word other than 8 stores the constant from register 1 directly. Otherwise
            // the else branch stores c + (g - c) * t, where c is that same constant, g is a global
            // float and t is the factor from sub_00308258. A factor of 0 yields c and a factor of
            // 1 yields g.
            if (!((*ctx).GetU64(4) == (*ctx).GetU64(0)))
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 356u)));
                (*ctx).SetS32(1, 1065353216);
                (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                // The pointer at 356 is dereferenced here with no null check. Note that the null
                // test at 329 comes later.
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetFpuBits(0));
            }
            else
            {
                (*ctx).SetS32(2, 5373952);
                (*ctx).SetS32(1, 1065353216);
                (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 21400u)));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 356u)));
                (*ctx).F[0] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[1]);
                (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[2]);
                (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[1]);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3), (*ctx).GetFpuBits(0));
            }
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 348u)));
            // The mode word at 348 picks the 324 ramp: 0 resets it, 1 advances it, and any other
            // value leaves it untouched.
            bool branchCond3 = ((*ctx).GetU64(4) == (*ctx).GetU64(0));
            (*ctx).SetS32(2, 1);
            if (!branchCond3)
            {
                bool branchCond4 = ((*ctx).GetU64(4) == (*ctx).GetU64(2));
                (*ctx).SetS32(5, 4849664);
                if (branchCond4)
                {
                    (*ctx).SetS32(2, 4849664);
                    (*ctx).SetS32(1, 1077936128);
                    (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 4294966724u)));
                    (*ctx).SetU64(5, ((*ctx).GetU64(2) + (*ctx).GetU64(0)));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 328u)));
                    // The direction word at 328 decides the ramp direction. Non-negative adds the
                    // step in FPU register 2 (a global float times a constant), and negative
                    // subtracts it.
                    bool branchCond7 = ((*ctx).GetS64(3) < 0L);
                    (*ctx).F[2] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[1]);
                    if (!branchCond7)
                    {
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 324u)));
                        (*ctx).SetS32(1, 1067450368);
                        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                        (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[2]);
                        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[0]);
                        bool branchCond8 = !(*ctx).Cop1Condition;
                        // The new value is stored before the bound test, so a value that
                        // overshoots the bound is kept. Only the direction flips, to -1 here.
                        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 324u), (*ctx).GetFpuBits(0));
                        if (!branchCond8)
                        {
                            (*ctx).SetS32(2, -1);
                            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 328u), (*ctx).GetU32(2));
                        }
                    }
                    else
                    {
                        (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 324u)));
                        (*ctx).SetS32(1, 1061945344);
                        (*ctx).SetU64(1, ((*ctx).GetU64(1) | 52429UL));
                        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                        (*ctx).F[0] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[2]);
                        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[0], (*ctx).F[1]);
                        bool branchCond9 = !(*ctx).Cop1Condition;
                        // When the value falls below the lower constant, the direction is set to
                        // register 4. This is the mode word at 348, which equals 1 on this path,
                        // so the ramp reverses to rising.
                        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 324u), (*ctx).GetFpuBits(0));
                        if (!branchCond9)
                        {
                            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 328u), (*ctx).GetU32(4));
                        }
                    }
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 356u)));
                    (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 324u)));
                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2))));
                    (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[1]);
                    // The float at the object behind 356 is multiplied by the current ramp value
                    // at 324.
                    Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2)), (*ctx).GetFpuBits(0));
                }
            }
            else
            {
                (*ctx).SetS32(1, 1065353216);
                (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                (*ctx).SetS32(5, 4849664);
                // Mode 0 stops the ramp by setting direction 0 at 328 and placing the constant
                // from register 1 at 324.
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 328u), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 324u), (*ctx).GetFpuBits(0));
            }
            (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 336u)));

            (*ctx).SetS32(1, 1077936128);
            (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
            (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 4294966724u)));
            (*ctx).SetS32(1, 1086324736);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[2]);
            // FPU register 3 is the step for the 320 ramp below: the global at r5 - 572 times
            // another constant. If the accumulator at 336 exceeds the constant in FPU register 1,
            // the state word at 352 is cleared first.
            bool branchCond10 = !(*ctx).Cop1Condition;
            (*ctx).F[3] = Ps2Float.Mul((*ctx).F[3], (*ctx).F[0]);
            if (!branchCond10)
            {
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 352u), (*ctx).GetU32(0));
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 352u)));
            (*ctx).SetS32(2, 1);
            // The state word at 352 selects a target id in register 5 and a value for register 17,
            // which is later written to 348. For example, state 1 returns one id with 17 = 1 and
            // zeroes 336 and 352. States 2 and 3 accumulate into 336 and choose a second id. State
            // 0, negative states and states above 3 take the reset path.
            bool branchCond11 = ((*ctx).GetU64(3) == (*ctx).GetU64(2));
            (*ctx).SetU64(2, (((*ctx).GetS64(3) < 2L) ? 1UL : 0UL));
            bool resetValue = false;
            if (branchCond11)
            {
                (*ctx).SetS32(5, -873463808);
                (*ctx).SetS32(17, 1);
                (*ctx).SetU64(5, ((*ctx).GetU64(5) | 24309UL));
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 336u), (*ctx).GetU32(0));
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 352u), (*ctx).GetU32(0));
            }
            else if (!((*ctx).GetU64(2) == (*ctx).GetU64(0)))
            {
                (*ctx).SetS32(5, 1830748160);
                resetValue = true;
            }
            else
            {
                (*ctx).SetS32(2, 2);
                bool branchCond12 = ((*ctx).GetU64(3) == (*ctx).GetU64(2));
                (*ctx).SetS32(2, 3);
                // Both comparisons use register 2 as it was loaded just before them. The combined
                // flag is therefore "state is 2 or 3".
                bool branchCond13 = branchCond12 || ((*ctx).GetU64(3) == (*ctx).GetU64(2));
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(5) + 4294966724u)));
                if (branchCond13)
                {
                    (*ctx).SetU64(17, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 336u)));
                    (*ctx).SetS32(5, 215285760);
                    (*ctx).SetU64(5, ((*ctx).GetU64(5) | 18781UL));
                    (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[1]);
                    // Adds the global at r5 - 572 to the accumulator at 336. When it passes the
                    // bound at 140, the state resets to 0 on the next call.
                    Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 336u), (*ctx).GetFpuBits(0));
                }
                else
                {
                    (*ctx).SetS32(5, 1830748160);
                    resetValue = true;
                }
            }
            // The reset path ORs the low half into whichever upper half was loaded, gives register
            // 17 = 0, and zeroes the accumulator.
            if (resetValue)
            {
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 336u), (*ctx).GetU32(0));
                (*ctx).SetU64(5, ((*ctx).GetU64(5) | 2390UL));
                (*ctx).SetU64(17, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
            }

            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 356u)));
            bool branchCond14 = ((*ctx).GetU64(4) == (*ctx).GetU64(0));
            (*ctx).SetU64(6, ((*ctx).GetU64(0) + (*ctx).GetU64(0)));
            // Register 6 is the id at offset 8 of the record pointed to by offset 40 of the object
            // at 356. When the pointer at 356 is null, register 6 stays 0.
            if (!branchCond14)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(4) + 40u)));
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 8u)));
            }
            (*ctx).SetS32(2, -1963589632);
            (*ctx).SetU64(2, ((*ctx).GetU64(2) | 4147UL));
            // Register 2 holds a fixed id. This path is taken only when the current id equals it,
            // which also implies a non-null pointer at 356, because that id is non-zero.
            bool branchCond15 = !((*ctx).GetU64(6) == (*ctx).GetU64(2));
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 320u)));
            bool skipScale = false;
            bool checkLimit = false;
            if (!branchCond15)
            {
                (*ctx).SetS32(1, 1065353216);
                (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[1], (*ctx).F[0]);
                bool branchCond16 = !(*ctx).Cop1Condition;
                (*ctx).SetS32(2, 3);
                // Requires the float at 320 to equal the constant and the state word at 352 to be
                // 3. Then sub_0034E7F0 is called with that same fixed id in register 5, and
                // register 17 becomes the new mode.
                if (!branchCond16)
                {
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 352u)));
                    if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
                    {
                        if (!((*ctx).GetU64(4) == (*ctx).GetU64(0)))
                        {
                            (*ctx).SetS32(5, -1963589632);
                            (*ctx).SetU64(31, 3386620ul);
                            (*ctx).SetU64(5, ((*ctx).GetU64(5) | 4147UL));
                            sub_0034E7F0(ctx, ram);
                        }
                        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 348u), (*ctx).GetU32(17));
                        // Skipping the scale means 332 is zeroed at 317 and the multiply at
                        // 321-325 is not done.
                        skipScale = true;
                    }
                }
            }
            if (!skipScale)
            {
                // If the current id differs from the chosen target, the 320 value ramps in the
                // direction at 332. If the id already matches, it is driven back toward the
                // constant instead.
                if (!((*ctx).GetU64(6) == (*ctx).GetU64(5)))
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 332u)));
                    bool branchCond17 = ((*ctx).GetS64(2) < 0L);
                    (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 320u)));
                    if (!branchCond17)
                    {
                        (*ctx).SetS32(1, 1066991616);
                        (*ctx).SetU64(1, ((*ctx).GetU64(1) | 39322UL));
                        (*ctx).SetFpuBits(1, (*ctx).GetU32(1));
                        (*ctx).F[0] = Ps2Float.Add((*ctx).F[0], (*ctx).F[3]);
                        (*ctx).Cop1Condition = Ps2Float.CompareLt((*ctx).F[1], (*ctx).F[0]);
                        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 320u), (*ctx).GetFpuBits(0));
                        checkLimit = true;
                    }
                    else
                    {
                        (*ctx).F[0] = Ps2Float.Sub((*ctx).F[0], (*ctx).F[3]);
                        (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[0], (*ctx).F[3]);
                        bool branchCond18 = !(*ctx).Cop1Condition;
                        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 320u), (*ctx).GetFpuBits(0));
                        // When the falling value reaches the step size or below, the current
                        // object at 356, if any, is passed to sub_0034E7F0 with the target id
                        // still in register 5. The direction then flips to rising.
                        if (!branchCond18)
                        {
                            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 356u)));
                            bool branchCond19 = ((*ctx).GetU64(4) == (*ctx).GetU64(0));
                            (*ctx).SetS32(2, 1);
                            if (!branchCond19)
                            {
                                (*ctx).SetU64(31, 3386752ul);
                                sub_0034E7F0(ctx, ram);
                                (*ctx).SetS32(2, 1);
                            }
                            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 332u), (*ctx).GetU32(2));
                        }
                    }
                }
                else
                {
                    (*ctx).SetS32(1, 1065353216);
                    (*ctx).SetFpuBits(2, (*ctx).GetU32(1));
                    (*ctx).Cop1Condition = Ps2Float.CompareEq((*ctx).F[1], (*ctx).F[2]);
                    // A value already equal to the constant ends the ramp: register 17 is written
                    // to the mode at 348, and the scale is skipped.
                    if (!(*ctx).Cop1Condition)
                    {
                        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 332u)));
                        if ((*ctx).GetS64(2) < 0L)
                        {
                            (*ctx).F[0] = Ps2Float.Sub((*ctx).F[1], (*ctx).F[3]);
                            (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[0], (*ctx).F[2]);
                            bool branchCond20 = !(*ctx).Cop1Condition;
                            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 320u), (*ctx).GetFpuBits(0));
                            // On the falling path, the result is replaced by the constant in FPU
                            // register 2 when it drops to that constant or below, so it cannot go
                            // under it.
                            if (!branchCond20)
                            {
                                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 320u), (*ctx).GetFpuBits(2));
                            }
                        }
                        else
                        {
                            (*ctx).F[1] = Ps2Float.Add((*ctx).F[1], (*ctx).F[3]);
                            (*ctx).SetS32(1, 1066991616);
                            (*ctx).SetU64(1, ((*ctx).GetU64(1) | 39322UL));
                            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
                            (*ctx).Cop1Condition = Ps2Float.CompareLe((*ctx).F[0], (*ctx).F[1]);
                            // On the rising path, the result is stored unclamped, and the
                            // direction flips to -1 at 312 once it reaches the upper constant.
                            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 320u), (*ctx).GetFpuBits(1));
                            checkLimit = true;
                        }
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 348u), (*ctx).GetU32(17));
                        skipScale = true;
                    }
                }
            }
            if (checkLimit)
            {
                bool branchCond21 = !(*ctx).Cop1Condition;
                (*ctx).SetS32(2, -1);
                if (!branchCond21)
                {
                    Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 332u), (*ctx).GetU32(2));
                }
            }
            if (skipScale)
            {
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(16) + 332u), (*ctx).GetU32(0));
            }
            else
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 356u)));
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 320u)));
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2))));
                (*ctx).F[0] = Ps2Float.Mul((*ctx).F[0], (*ctx).F[1]);
                // Multiplies the float behind the pointer at 356 by the ramp value at 320. This
                // happens after the earlier multiply at 121, so the two factors compound.
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2)), (*ctx).GetFpuBits(0));
            }

            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 356u)));
            bool branchCond22 = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
            // Only a non-null object at 356 receives the 12-byte snapshot from offsets 0..11, at
            // its offsets 12..23.
            if (!branchCond22)
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ((*ctx).GetU32(16) + 7u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ((*ctx).GetU32(16) + 0u));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 8u)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ((*ctx).GetU32(2) + 19u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ((*ctx).GetU32(2) + 12u));
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(2) + 20u), (*ctx).GetU32(3));
                (*ctx).SetU64(31, 3386900ul);
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 356u)));
                // sub_0033B060 receives the object at 356 in register 4, after the snapshot has
                // been written into it.
                sub_0033B060(ctx, ram);
            }
        }

        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 32u)));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 16u)));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29))));
        (*ctx).SetS32(29, ((*ctx).GetS32(29) + 48));
        // Reached after the frame has been restored, both when the body ran and when the counter
        // skipped it. The dispatcher receives the caller's return address.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
