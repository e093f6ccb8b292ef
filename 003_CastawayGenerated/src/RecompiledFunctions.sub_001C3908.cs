/*
 * Runs two nested index ranges taken from four words at the structure passed in r4, and for each
 * index pair calls helper routines with pointers into a stack scratch area. After those calls, the
 * word at sp+16 is read as a bit mask and halfwords from sp+24 as one code per bit. The set bits
 * are walked in ascending order. For bits whose code is not in a fixed set, a value built from
 * sub_00248DB8 and/or sub_00248DC0 is tested against two bounds from the structure. A strict
 * crossing makes the function return 1 at once; otherwise it returns 0 after both ranges finish,
 * and both exits go through RestoreFrame_001C3908.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled MIPS function sub_001C3908
    /// </summary>
    public static void sub_001C3908(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this address, the body is skipped
        // before the stack pointer moves, so no frame exists on this path and
        // RestoreFrame_001C3908 must not run.
        if (RuntimeDispatcher.CheckEntry(0x001C3908, ctx, ram)) return;
        // Prologue
        ctx->r[29] = (ulong)(ctx->GetS32(29) + -256);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(20));
        // r18 keeps the incoming r4 as the base for the four structure words, which are read here
        // and again in the side branches after helper calls; it is one of the registers saved
        // above and restored on exit.
        ctx->r[18] = (ulong)((long)(ctx->GetS64(4) + (long)ctx->GetS64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->r[31]);
        // The incoming r5 is parked at sp+80 and reloaded into r7 before each sub_00248B20 call,
        // because r5 is reused for arguments and scratch values.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetU32(5));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
        // The outer index r20 starts at word 8 shifted right arithmetically by 4, a floor division
        // by 16: 32 gives 2, and -1 gives -1.
        ctx->SetS32(20, ctx->GetS32(5) >> 4);
        // The outer upper bound is (word 0 - 1) >> 4, so the range is inclusive and stops below
        // word 0. With word 8 = 32 and word 0 = 80, r20 runs 2, 3, 4 because 79 >> 4 = 4. The
        // bound goes to sp+88 because r2 is overwritten on every pass.
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        // The inner upper bound (word 4 - 1) >> 4 stays in r23, a saved register, so it needs no
        // stack slot across the helper calls.
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 88), ctx->GetU32(2));
        ctx->SetS32(23, ctx->GetS32(3) >> 4);
        // If the outer bound is below the start index, the range is empty and control goes
        // straight to the return of 0 without calling any helper.
        ctx->r[2] = (ulong)((ctx->GetS64(2) < ctx->GetS64(20)) ? 1 : 0);
        // The inner start index, word 12 >> 4, is kept at sp+84 so that each outer pass can reset
        // r19 to it.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
        ctx->SetS32(4, ctx->GetS32(4) >> 4);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 84), ctx->GetU32(4));
        if ((ctx->r[2] == ctx->r[0]))
        {
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 84)));
            do
            {
                // The inner range is tested before its body runs. When its bound is below the
                // start, no helper is called for this outer index, and only the outer index
                // advances.
                ctx->r[2] = (ulong)((ctx->GetS64(23) < ctx->GetS64(19)) ? 1 : 0);
                // The outer bound is reloaded into r3 so that the comparison after the inner loop
                // has it even when the inner body is skipped.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 88)));
                if ((ctx->r[2] == ctx->r[0]))
                {
                    // r22 is zero and marks the end of the bit walk: a zero r17 means no set bits
                    // remain.
                    ctx->r[22] = (ulong)((long)ctx->r[0] + (long)ctx->r[0]);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
                    do
                    {
                        // sub_00248B20 receives the frame base in r4, the inner index in r5, the
                        // outer index in r6 and the saved incoming r5 in r7. r31 is set to the
                        // guest address after the call, as a MIPS jal would.
                        ctx->r[4] = (ulong)((long)ctx->r[29] + (long)ctx->r[0]);
                        ctx->r[5] = (ulong)((long)ctx->r[19] + (long)ctx->r[0]);
                        ctx->r[31] = (ulong)((uint)(0x001c39a0));
                        ctx->r[6] = (ulong)((long)ctx->r[20] + (long)ctx->r[0]);
                        sub_00248B20(ctx, ram);
                        // The offset is added as a 32-bit unsigned value, so it wraps and the word
                        // read lies below the base in r3 rather than above it.
                        ctx->SetS32(3, 5308416);
                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0xFFFFA6A0)));
                        ctx->r[31] = (ulong)((uint)(0x001c39b4));
                        ctx->r[6] = (ulong)((long)ctx->r[29] + (long)ctx->r[0]);
                        // sub_001C5470 gets sp+16 in r4 and the frame base in r6; afterwards the
                        // word at sp+16 is taken as the bit mask.
                        sub_001C5470(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                        // Bit 0 of the mask decides whether the search for the lowest set bit can
                        // stop at 1 straight away.
                        ctx->r[2] = (ulong)(ctx->r[3] & 1);
                        if ((ctx->r[3] != ctx->r[0]))
                        {
                            ctx->SetS32(4, 1);
                            if ((ctx->r[2] == ctx->r[0]))
                            {
                                // Shifts a one-bit probe left until it lands on a set bit of the
                                // mask. This ends because the mask is nonzero on this path. For
                                // mask 0b10100 the probe goes 2, then 4, and stops.
                                ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 1));
                                while(true)
                                {
                                    ctx->r[2] = (ulong)(ctx->r[3] & ctx->r[4]);
                                    if ((ctx->r[2] == ctx->r[4])) break;
                                    ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 1));
                                }
                            }
                            ctx->r[3] = (ulong)((long)ctx->r[4] + (long)ctx->r[0]);
                            if ((ctx->r[4] != ctx->r[0]))
                            {
                                ctx->SetS32(2, ctx->GetS32(3) + -1);
                                do
                                {
                                    ctx->r[3] = (ulong)(ctx->r[3] & ctx->r[2]);
                                    ctx->SetS32(2, ctx->GetS32(3) + -1);
                                } while ((ctx->r[3] != ctx->r[0]));
                            }
                            // r17 is the current bit of the walk: the lowest set bit of the mask,
                            // or 0 when the mask is empty, which skips the walk.
                            ctx->r[17] = (ulong)((long)ctx->r[4] + (long)ctx->r[0]);
                        }
                        else
                        {
                            ctx->r[17] = (ulong)((long)ctx->r[0] + (long)ctx->r[0]);
                        }
                        ctx->r[4] = (ulong)((long)ctx->r[29] + (long)ctx->r[0]);
                        // The walk visits set bits in ascending order and ends when r17 becomes
                        // zero, the value held in r22.
                        if ((ctx->r[17] != ctx->r[22]))
                        {
                            // r21 points to the halfword table at sp+24, indexed by the bit
                            // position of r17. r30 holds 1 for recognising bit 0.
                            ctx->SetS32(21, ctx->GetS32(29) + 24);
                            ctx->SetS32(30, 1);
                            ctx->r[3] = (ulong)((long)ctx->r[17] + (long)ctx->r[0]);
                            do
                            {
                                ctx->r[4] = (ulong)(ctx->r[17] ^ 1);
                                if ((ctx->r[17] != ctx->r[0]))
                                {
                                    ctx->SetS32(2, ctx->GetS32(3) + -1);
                                    do
                                    {
                                        ctx->r[3] = (ulong)(ctx->r[3] & ctx->r[2]);
                                        ctx->SetS32(2, ctx->GetS32(3) + -1);
                                    } while ((ctx->r[3] != ctx->r[0]));
                                }
                                // Finds the bit position of r17 in r3 by shifting a copy right
                                // until bit 0 is set. r5 starts at 255 and is halved each step, so
                                // there are at most eight shifts. For r17 = 8 the copy goes 4, 2,
                                // 1 and r3 ends at 3; for r17 = 1 the loop is skipped and r3 stays
                                // 0.
                                ctx->r[2] = (ulong)(ctx->r[4] & 1);
                                ctx->r[3] = (ulong)((long)ctx->r[0] + (long)ctx->r[0]);
                                ctx->r[4] = (ulong)((long)ctx->r[17] + (long)ctx->r[0]);
                                ctx->SetS32(5, 255);
                                if ((ctx->r[2] != ctx->r[0]))
                                {
                                    ctx->SetS32(4, ctx->GetS32(4) >> 1);
                                    do
                                    {
                                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                                        ctx->r[2] = (ulong)(ctx->r[4] ^ 1);
                                        ctx->r[2] = (ulong)(ctx->r[2] & 1);
                                        ctx->SetS32(5, ctx->GetS32(5) >> 1);
                                        if ((ctx->r[2] == ctx->r[0])) break;
                                        ctx->SetS32(4, ctx->GetS32(4) >> 1);
                                    } while ((ctx->r[5] != ctx->r[0]));
                                }
                                // The position is doubled into a byte offset, and the halfword at
                                // sp+24 + 2·position is read, zero-extended, as this bit's code.
                                ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 1));
                                ctx->r[5] = (ulong)((long)ctx->r[0] + (long)ctx->r[0]);
                                ctx->SetS32(3, ctx->GetS32(21) + ctx->GetS32(3));
                                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3))));
                                // r4 becomes 1 when the code is 3, 5, 6, 15 or 23. Each test runs
                                // only if the one before failed, and r2 is loaded with the next
                                // constant ahead of use.
                                ctx->SetS32(2, 3);
                                bool matched = (ctx->r[3] == ctx->r[2]);
                                ctx->r[4] = (ulong)((long)ctx->r[0] + (long)ctx->r[0]);
                                if (!matched)
                                {
                                    ctx->SetS32(2, 5);
                                    matched = (ctx->r[3] == ctx->r[2]);
                                    ctx->SetS32(2, 6);
                                    if (!matched)
                                    {
                                        matched = (ctx->r[3] == ctx->r[2]);
                                        ctx->SetS32(2, 15);
                                        if (!matched)
                                        {
                                            matched = (ctx->r[3] == ctx->r[2]);
                                            ctx->SetS32(2, 23);
                                            if (!matched)
                                            {
                                                matched = (ctx->r[3] == ctx->r[2]);
                                            }
                                        }
                                    }
                                }
                                if (matched)
                                {
                                    ctx->SetS32(4, 1);
                                }
                                if ((ctx->r[4] != ctx->r[0]))
                                {
                                    ctx->SetS32(5, 1);
                                }
                                else
                                {
                                    // Codes 17 through 21 also set r5: one unsigned test below 5
                                    // covers both ends, because a code under 17 goes negative, is
                                    // sign-extended and becomes huge. Code 16 gives -1 and fails;
                                    // code 21 gives 4 and passes.
                                    ctx->SetS32(2, ctx->GetS32(3) + -17);
                                    ctx->r[2] = (ulong)((ctx->GetU64(2) < 5) ? 1 : 0);
                                    if ((ctx->r[2] != ctx->r[0]))
                                    {
                                        ctx->SetS32(5, 1);
                                    }
                                }
                                ctx->r[3] = (ulong)((long)ctx->r[17] + (long)ctx->r[0]);
                                // A set r5 means the code is in the skip set and no bound test is
                                // made. Otherwise only r17 values 1, 2, 16 and 32 choose a side;
                                // any other bit leaves side at 0 and goes on to the next bit.
                                if ((ctx->r[5] == ctx->r[0]))
                                {
                                    ctx->SetS32(2, 2);
                                    bool isTwo = (ctx->r[17] == ctx->r[2]);
                                    ctx->r[2] = (ulong)((ctx->GetS64(17) < 3L) ? 1 : 0);
                                    int side = 0;
                                    // side ends up equal to r17 for those four values. The r17 < 3
                                    // test limits the comparison with r30 to bit 0.
                                    if (isTwo)
                                    {
                                        side = 2;
                                    }
                                    else if ((ctx->r[2] != ctx->r[0]))
                                    {
                                        if ((ctx->r[17] == ctx->r[30]))
                                        {
                                            side = 1;
                                        }
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, 16);
                                        bool isSixteen = (ctx->r[17] == ctx->r[2]);
                                        ctx->SetS32(2, 32);
                                        if (isSixteen)
                                        {
                                            side = 16;
                                        }
                                        else
                                        {
                                            ctx->r[3] = (ulong)((long)ctx->r[17] + (long)ctx->r[0]);
                                            if ((ctx->r[17] == ctx->r[2]))
                                            {
                                                side = 32;
                                            }
                                        }
                                    }
                                    if (side != 0)
                                    {
                                        if (side == 1)
                                        {
                                            // Bit 1: the result of sub_00248DB8 times 16 is tested
                                            // against word 12 and word 4.
                                            ctx->r[31] = (ulong)((uint)(0x001c3b34));
                                            ctx->r[4] = (ulong)((long)ctx->r[29] + (long)ctx->r[0]);
                                            sub_00248DB8(ctx, ram);
                                            ctx->SetS32(16, (int)((uint)ctx->GetU32(2) << 4));
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
                                        }
                                        else if (side == 2)
                                        {
                                            // Bit 2: the result of sub_00248DC0 times 16 is tested
                                            // against word 8 and word 0.
                                            ctx->r[31] = (ulong)((uint)(0x001c3b4c));
                                            ctx->r[4] = (ulong)((long)ctx->r[29] + (long)ctx->r[0]);
                                            sub_00248DC0(ctx, ram);
                                            ctx->SetS32(16, (int)((uint)ctx->GetU32(2) << 4));
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                                        }
                                        else if (side == 16)
                                        {
                                            // Bit 16: r16 becomes (sub_00248DC0 result +
                                            // sub_00248DB8 result + 1) · 16 and is tested against
                                            // word 0 + word 4 and word 8 + word 12. The first
                                            // result is moved to r16 because the second call
                                            // overwrites r2.
                                            ctx->r[31] = (ulong)((uint)(0x001c3b64));
                                            ctx->r[4] = (ulong)((long)ctx->r[29] + (long)ctx->r[0]);
                                            sub_00248DC0(ctx, ram);
                                            ctx->r[16] = (ulong)((long)ctx->r[2] + (long)ctx->r[0]);
                                            ctx->r[31] = (ulong)((uint)(0x001c3b70));
                                            ctx->r[4] = (ulong)((long)ctx->r[29] + (long)ctx->r[0]);
                                            sub_00248DB8(ctx, ram);
                                            ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
                                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)));
                                            ctx->SetS32(16, (int)((uint)ctx->GetU32(16) << 4));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
                                            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(4));
                                            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                        }
                                        else
                                        {
                                            // Bit 32: r16 becomes (sub_00248DC0 result -
                                            // sub_00248DB8 result) · 16 and is tested against word
                                            // 8 - word 4 and word 0 - word 12. This is reached
                                            // only when 32 is the lowest set bit, because the
                                            // next-bit search below never yields 32 or more.
                                            ctx->r[31] = (ulong)((uint)(0x001c3ba0));
                                            ctx->r[4] = (ulong)((long)ctx->r[29] + (long)ctx->r[0]);
                                            sub_00248DC0(ctx, ram);
                                            ctx->r[16] = (ulong)((long)ctx->r[2] + (long)ctx->r[0]);
                                            ctx->r[31] = (ulong)((uint)(0x001c3bac));
                                            ctx->r[4] = (ulong)((long)ctx->r[29] + (long)ctx->r[0]);
                                            sub_00248DB8(ctx, ram);
                                            ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(2));
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)));
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
                                            ctx->SetS32(16, (int)((uint)ctx->GetU32(16) << 4));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 12)));
                                            ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(4));
                                            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                                        }
                                        // crossed is true when r16 lies strictly between r5 and
                                        // r3, in either order; being equal to a bound does not
                                        // count. With bit 2, word 8 = 32 and word 0 = 80, a helper
                                        // result of 3 gives 48 and crosses, while 5 gives 80 and
                                        // does not.
                                        bool crossed = false;
                                        ctx->r[2] = (ulong)((ctx->GetS64(5) < ctx->GetS64(16)) ? 1 : 0);
                                        bool notAbove = (ctx->r[2] == ctx->r[0]);
                                        ctx->r[2] = (ulong)((ctx->GetS64(16) < ctx->GetS64(3)) ? 1 : 0);
                                        if (!notAbove)
                                        {
                                            ctx->r[4] = (ulong)((long)ctx->r[29] + (long)ctx->r[0]);
                                            if ((ctx->r[2] != ctx->r[0]))
                                            {
                                                crossed = true;
                                            }
                                        }
                                        if (!crossed)
                                        {
                                            ctx->r[2] = (ulong)((ctx->GetS64(16) < ctx->GetS64(5)) ? 1 : 0);
                                            bool notBelow = (ctx->r[2] == ctx->r[0]);
                                            ctx->r[2] = (ulong)((ctx->GetS64(3) < ctx->GetS64(16)) ? 1 : 0);
                                            if (!notBelow)
                                            {
                                                ctx->r[4] = (ulong)((long)ctx->r[29] + (long)ctx->r[0]);
                                                if ((ctx->r[2] != ctx->r[0]))
                                                {
                                                    crossed = true;
                                                }
                                            }
                                        }
                                        // On a crossing, the same sub_00248BE0 call with arguments
                                        // (sp, 2) that closes each inner pass is made early. The
                                        // function then returns 1 through the shared epilogue,
                                        // leaving both loops.
                                        if (crossed)
                                        {
                                            ctx->r[31] = (ulong)((uint)(0x001c3bfc));
                                            ctx->SetS32(5, 2);
                                            sub_00248BE0(ctx, ram);
                                            ctx->SetS32(2, 1);
                                            RestoreFrame_001C3908(ctx, ram);
                                            return;
                                        }
                                        ctx->r[3] = (ulong)((long)ctx->r[17] + (long)ctx->r[0]);
                                    }
                                }
                                // The mask is read again from sp+16 because r4 was reused for
                                // helper arguments.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                                if ((ctx->r[17] != ctx->r[0]))
                                {
                                    ctx->SetS32(2, ctx->GetS32(3) + -1);
                                    do
                                    {
                                        ctx->r[3] = (ulong)(ctx->r[3] & ctx->r[2]);
                                        ctx->SetS32(2, ctx->GetS32(3) + -1);
                                    } while ((ctx->r[3] != ctx->r[0]));
                                }
                                // Finds the next set bit above r17 by shifting a probe left until
                                // the mask contains it or it reaches 32. For mask 0b10110 the walk
                                // visits 2, 4 and 16, then stops when the probe reaches 32 without
                                // a match.
                                ctx->r[3] = (ulong)((long)ctx->r[17] + (long)ctx->r[0]);
                                ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 1));
                                while(true)
                                {
                                    ctx->r[2] = (ulong)(ctx->r[4] & ctx->r[3]);
                                    bool covered = (ctx->r[2] == ctx->r[3]);
                                    ctx->r[2] = (ulong)((ctx->GetS64(3) < 32L) ? 1 : 0);
                                    if (covered || (ctx->r[2] == ctx->r[0])) break;
                                    ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 1));
                                }
                                // r17 takes the found bit only when the probe stayed below 32, and
                                // is otherwise 0, which ends the walk. So bits of 32 and above are
                                // visited only as the first bit.
                                ctx->r[2] = (ulong)((ctx->GetS64(3) < 32L) ? 1 : 0);
                                ctx->r[17] = (ulong)((long)ctx->r[0] + (long)ctx->r[0]);
                                if ((ctx->r[2] != ctx->r[0]))
                                {
                                    ctx->r[17] = (ulong)(ctx->r[3]);
                                }
                                ctx->r[3] = (ulong)((long)ctx->r[17] + (long)ctx->r[0]);
                            } while ((ctx->r[17] != ctx->r[22]));
                            ctx->r[4] = (ulong)((long)ctx->r[29] + (long)ctx->r[0]);
                        }
                        // Once the walk ends, each inner pass closes by calling sub_00248BE0 with
                        // the frame base and 2.
                        ctx->r[31] = (ulong)((uint)(0x001c3c70));
                        ctx->SetS32(5, 2);
                        sub_00248BE0(ctx, ram);
                        // Advances the inner index and restores r7 from sp+80 for the next
                        // sub_00248B20 call.
                        ctx->SetS32(19, ctx->GetS32(19) + 1);
                        ctx->r[2] = (ulong)((ctx->GetS64(23) < ctx->GetS64(19)) ? 1 : 0);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
                    } while ((ctx->r[2] == ctx->r[0]));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 88)));
                }
                // Advances the outer index, compares it with the bound reloaded into r3, and
                // resets r19 to the inner start for the next pass.
                ctx->SetS32(20, ctx->GetS32(20) + 1);
                ctx->r[2] = (ulong)((ctx->GetS64(3) < ctx->GetS64(20)) ? 1 : 0);
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 84)));
            } while ((ctx->r[2] == ctx->r[0]));
        }
        // Returns 0 in r2 when every index pair finishes without a crossing, including when either
        // range is empty.
        ctx->r[2] = (ulong)((long)ctx->r[0] + (long)ctx->r[0]);
        RestoreFrame_001C3908(ctx, ram);
    }

    /// <summary>
    /// Shared epilogue: reloads the nine saved vector registers and r31 from the prologue's
    /// offsets, releases the 256-byte frame and passes the restored return address to
    /// RuntimeDispatcher.OnReturn. It never touches r2, so each caller sets the result first.
    /// </summary>
    private static void RestoreFrame_001C3908(CpuContext* ctx, byte* ram)
    {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->r[31] = Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 96));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
