/*
 * Two routines work on an emulated CPU context and a guest RAM buffer, taking inputs and giving
 * results through numbered registers and guest memory rather than C# parameters. The first walks a
 * list of 28-byte records lying between the two words at A0+32 and A0+36. It tests the three
 * floats at the start of each record against the object at A1, using a test chosen by A1's byte
 * 26, and returns 1 in V0 on the first hit or 0 after the list. The second calls two other
 * routines and returns 1 or 0 after checking their results against a value chosen by its own byte
 * 26, or against flag bits in byte 25. Both begin with RuntimeDispatcher.CheckEntry, undo their
 * stack-pointer adjustment before RuntimeDispatcher.OnReturn, and pass any jump-table entry they
 * do not handle to RuntimeDispatcher.JumpIndirect.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a container in A0 and a query object in A1, and leaves 1 in V0 if any listed record
    /// passes the query's test, otherwise 0.
    /// </summary>
    public static void sub_001E6938(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this entry address, the whole body is skipped and no
        // registers are changed here.
        if (RuntimeDispatcher.CheckEntry(0x001E6938, ctx, ram)) return;
        // Adding register 0 (the zero register) copies A0 into A3, freeing A0 to hold the
        // jump-table entry later.
        ctx->SetU64(RegisterIndex.A3, ctx->GetU64(4) + ctx->GetU64(0));
        // A2 becomes the list cursor and V0 the end address; when they are equal on entry the list
        // is empty and the code goes straight to the zero result.
        ctx->SetS32(RegisterIndex.A2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 32u));
        ctx->SetS32(RegisterIndex.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36u));
        bool branchCondition = ctx->GetU64(6) == ctx->GetU64(2);
        // Reserves 16 bytes; only the distance test uses them, as scratch for its three coordinate
        // differences at SP, SP+4 and SP+8.
        ctx->SetS32(RegisterIndex.SP, (int)((ctx->GetS32(29) + -16)));
        if (!branchCondition)
        {
            // The query's type byte selects the test; it is read again at the loop bottom, always
            // from the same A1 address.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 26u));
            while (true)
            {
                // Unsigned bounds check on the type: only 0 to 13 use the table, so type 14 sets
                // V0 to 0 and drops to the plain advance step.
                ctx->SetU64(RegisterIndex.V0, (ulong)(ctx->GetU64(3) < 14 ? 1 : 0));
                bool branchCondition_1 = ctx->GetU64(2) == ctx->GetU64(0);
                // The branch outcome was captured on the previous line, so overwriting V0 with the
                // table's base constant does not affect it.
                ctx->SetS32(RegisterIndex.V0, 4980736);
                if (!branchCondition_1)
                {
                    // Table entries are 4 bytes wide, so type 2 gives offset 8 from the base built
                    // on the next line.
                    ctx->SetS32(RegisterIndex.V1, (int)((int)ctx->GetU32(3) << 2));
                    ctx->SetS32(RegisterIndex.V0, (int)((ctx->GetS32(2) + -29744)));
                    ctx->SetS32(RegisterIndex.V1, (int)((ctx->GetS32(3) + ctx->GetS32(2))));
                    ctx->SetS32(RegisterIndex.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    // The table word itself is the target; only three targets are handled here,
                    // and every other value leaves through JumpIndirect.
                    var switchTarget_0 = (uint)ctx->GetU32(4);
                    switch (switchTarget_0)
                    {
                        case 0x001E6974:
                        {
                            goto label_5;
                        }
                        case 0x001E69D4:
                        {
                            goto label_10;
                        }
                        case 0x001E6B30:
                        {
                            goto label_14;
                        }
                    }
                    {
                        // This exit returns without restoring SP or setting V0, leaving both to
                        // whatever the indirect target does.
                        RuntimeDispatcher.JumpIndirect(switchTarget_0, ctx, ram);
                        return;
                    }
label_5:
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                    ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                    ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[4]);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                    ctx->SetZ32(RegisterIndex.V0, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 28u));
                    // The differences are also written to the stack scratch area; this routine
                    // never reads them back.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                    ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                    // Squares the query's byte 28 as an integer; at most 255 squared is 65025, so
                    // the low 32 bits in V0 hold the exact value, while LO and HI are also
                    // updated.
                    var result_0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(2);
                    ctx->LO = unchecked((ulong)(int)(result_0));
                    ctx->HI = unchecked((ulong)(int)((result_0 >> 32)));
                    ctx->SetS32(RegisterIndex.V0, (int)((int)result_0));
                    ctx->F[4] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(3));
                    ctx->F[5] = Ps2Float.Mul(ctx->F[2], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[4]);
                    ctx->SetFpuBits(1, ctx->GetU32(2));
                    // Converts the integer square to float, so a radius byte of 10 gives 100.0,
                    // and a difference of (3, 4, 0) sums to 25, which passes.
                    ctx->F[1] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(1)));
                    ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                    // The comparison is strict, so a point exactly on the boundary does not count
                    // as a hit.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    var branchCondition_2 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(2));
                    // Always taken; label_7 then acts on Cop1Condition.
                    if (branchCondition_2 != 0)
                    {
                        goto label_7;
                    }
label_10:
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 25u));
                    ctx->SetU64(2, ctx->GetU64(2) & 4);
                    bool branchCondition_3 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 28u));
                    if (!branchCondition_3)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetFpuBits(2, ctx->GetU32(2));
                        // The margin is converted from a signed integer to float before it is
                        // added to or subtracted from the bounds.
                        ctx->F[2] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(2)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                        // Returns 1 as soon as any bound is crossed: x below A1[0]+m, x above
                        // A1[12]-m, y below A1[16]+m, y above A1[4]-m, z below A1[20]+m, or z
                        // above A1[8]-m. For example, with A1[0]=10 and m=2, x=11 hits.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(2, 1);
                            goto label_17;
                        }
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetS32(2, 1);
                            goto label_17;
                        }
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        var branchCondition_4 = ctx->Cop1Condition;
                        // V0 is set to 1 before this branch, so the later jumps to label_17 also
                        // return 1 without setting it again.
                        ctx->SetS32(2, 1);
                        if (branchCondition_4)
                        {
                            goto label_17;
                        }
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                        if (ctx->Cop1Condition)
                        {
                            goto label_17;
                        }
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            goto label_17;
                        }
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                        // The result of this last comparison is left for label_7, which returns 1
                        // when it holds.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    }
                    else
                    {
                        // With bit 4 clear, every bound must hold for a hit: x above A1[0]-m and
                        // below A1[12]+m, y above A1[16]-m and below A1[4]+m, z above A1[20]-m and
                        // below A1[8]+m.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetFpuBits(2, ctx->GetU32(2));
                        ctx->F[2] = Ps2Float.CvtSW((int)(ctx->GetFpuBits(2)));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                        if (!ctx->Cop1Condition)
                        {
                            // Any failing bound reloads the end address into V0, which the
                            // distance test overwrote, before going to the advance step.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36u));
                            goto label_15;
                        }
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36u));
                            goto label_15;
                        }
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 16u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36u));
                            goto label_15;
                        }
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36u));
                            goto label_15;
                        }
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36u));
                            goto label_15;
                        }
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                        // The final bound's result passes to label_7 in Cop1Condition.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    }
label_7:
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36u));
                        goto label_15;
                    }
label_14:
                    var branchCondition_5 = 1;
                    ctx->SetS32(2, 1);
                    if (branchCondition_5 != 0)
                    {
                        goto label_17;
                    }
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 36u));
label_15:
                ctx->SetS32(RegisterIndex.A2, (int)((ctx->GetS32(6) + 28)));
                if (ctx->GetU64(6) == ctx->GetU64(2)) break;
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 26u));
            }
        }
        // No record matched, or the list was empty, so V0 is cleared to give 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
label_17:
        ctx->SetS32(RegisterIndex.SP, (int)((ctx->GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 or 0 in V0 by checking two helper results against the object passed in A1, while
    /// keeping S0 to S2 and the return register unchanged for its caller.
    /// </summary>
    public static void sub_001E6B58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E6B58, ctx, ram)) return;
        // Frame layout: return address at SP+0, S2 at +16, S1 at +32, S0 at +48; the restores at
        // the end read the same slots.
        ctx->SetS32(RegisterIndex.SP, (int)((ctx->GetS32(29) + -64)));
        ctx->SetS32(RegisterIndex.V0, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // The uint offset wraps modulo 2^32 when added, so it acts as a negative displacement from
        // the constant in V0, and the loaded word becomes the argument for both calls.
        ctx->SetS32(RegisterIndex.S0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944420u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // The incoming object is kept in S2 so it survives both calls.
        ctx->SetU64(RegisterIndex.S2, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Before each call, register 31 is loaded with the address that follows it, the same
        // register this routine returns through.
        ctx->SetU64(31, 0x001E6B80);
        ctx->SetU64(RegisterIndex.A0, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003567F0(ctx, ram);
        ctx->SetU64(RegisterIndex.A0, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001E6B8C);
        // The first call's V0 result is parked in S1, because the second call reuses V0.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00356960(ctx, ram);
        // The second call's result goes to A1, and the object's type byte is read next.
        ctx->SetU64(RegisterIndex.A1, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 26u));
        ctx->SetS32(RegisterIndex.A0, (int)((ctx->GetS32(2) + -6)));
        // Subtracting 6 and checking unsigned below 8 accepts types 6 to 13; type 9 becomes index
        // 3, while type 3 becomes negative, fails the check and falls to the flag tests.
        ctx->SetU64(3, (ulong)(ctx->GetU64(4) < 8 ? 1 : 0));
        bool branchCondition_6 = ctx->GetU64(3) == ctx->GetU64(0);
        // Overwriting V0 is harmless because the branch outcome was captured on the previous line.
        ctx->SetS32(RegisterIndex.V0, 4980736);
        if (!branchCondition_6)
        {
            ctx->SetS32(RegisterIndex.V1, (int)((int)ctx->GetU32(4) << 2));
            ctx->SetS32(RegisterIndex.V0, (int)((ctx->GetS32(2) + -29680)));
            ctx->SetS32(RegisterIndex.V1, (int)((ctx->GetS32(3) + ctx->GetS32(2))));
            ctx->SetS32(RegisterIndex.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            // Eight table targets are split into three address ranges; each target loads a code
            // from 1 to 4 into V0.
            var switchTarget_1 = (uint)ctx->GetU32(4);
            if (switchTarget_1 <= 0x001E6BD4)
            {
                switch (switchTarget_1)
                {
                    case 0x001E6BBC:
                    {
                        goto label_21;
                    }
                    case 0x001E6BC4:
                    {
                        goto label_25;
                    }
                    case 0x001E6BCC:
                    {
                        goto label_29;
                    }
                    case 0x001E6BD4:
                    {
                        goto label_26;
                    }
                }
            }
            else if (switchTarget_1 <= 0x001E6BF0)
            {
                switch (switchTarget_1)
                {
                    case 0x001E6BE8:
                    {
                        goto label_30;
                    }
                    case 0x001E6BF0:
                    {
                        goto label_31;
                    }
                }
            }
            else
            {
                switch (switchTarget_1)
                {
                    case 0x001E6BF8:
                    {
                        goto label_32;
                    }
                    case 0x001E6C00:
                    {
                        goto label_33;
                    }
                }
            }
            {
                RuntimeDispatcher.JumpIndirect(switchTarget_1, ctx, ram);
                return;
            }
label_21:
            var branchCondition_7 = 1;
            ctx->SetS32(RegisterIndex.V0, 1);
            if (branchCondition_7 != 0)
            {
                goto label_24;
            }
label_25:
            var branchCondition_8 = 1;
            ctx->SetS32(RegisterIndex.V0, 2);
            if (branchCondition_8 != 0)
            {
                goto label_24;
            }
label_29:
            var branchCondition_9 = 1;
            ctx->SetS32(RegisterIndex.V0, 3);
            if (branchCondition_9 != 0)
            {
                goto label_24;
            }
label_26:
            ctx->SetS32(RegisterIndex.V0, 4);
label_24:
            var branchCondition_10 = ctx->GetU64(17) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (branchCondition_10)
            {
                goto label_27;
            }
            var branchCondition_11 = 1;
            // On a mismatch, S0 is restored here and label_28 restores the rest, returning 0.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            if (branchCondition_11 != 0)
            {
                goto label_28;
            }
label_30:
            var branchCondition_18 = 1;
            ctx->SetS32(RegisterIndex.V0, 1);
            if (branchCondition_18 != 0)
            {
                goto label_20;
            }
label_31:
            var branchCondition_19 = 1;
            ctx->SetS32(RegisterIndex.V0, 2);
            if (branchCondition_19 != 0)
            {
                goto label_20;
            }
label_32:
            var branchCondition_20 = 1;
            ctx->SetS32(RegisterIndex.V0, 3);
            if (branchCondition_20 != 0)
            {
                goto label_20;
            }
label_33:
            ctx->SetS32(RegisterIndex.V0, 4);
label_20:
            var branchCondition_12 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (branchCondition_12)
            {
                goto label_27;
            }
            var branchCondition_13 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            if (branchCondition_13 != 0)
            {
                goto label_28;
            }
        }
        // Types outside 6 to 13 are decided by flag byte 25, and V1 keeps the whole byte for the
        // second test.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 25u));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(2) & 16);
        bool branchCondition_14 = ctx->GetU64(2) == ctx->GetU64(0);
        // Bit 32 is taken early into V0 for the case where bit 16 is clear.
        ctx->SetU64(2, ctx->GetU64(3) & 32);
        if (!branchCondition_14)
        {
            // With bit 16 set, a signed positive second-call result returns 0.
            bool branchCondition_15 = ctx->GetS64(5) > 0;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (branchCondition_15)
            {
                goto label_22;
            }
            ctx->SetU64(2, ctx->GetU64(3) & 32);
        }
        bool branchCondition_16 = ctx->GetU64(2) == ctx->GetU64(0);
        // With bit 32 set, a first-call result of 3 or more (signed) returns 0.
        ctx->SetU64(3, (ulong)(ctx->GetS64(17) < 3 ? 1 : 0));
        if (!branchCondition_16)
        {
            bool branchCondition_17 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (branchCondition_17)
            {
                goto label_22;
            }
        }
label_27:
        ctx->SetS32(RegisterIndex.V0, 1);
label_22:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
label_28:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Releases the 64-byte frame before returning through the restored register 31.
        ctx->SetS32(RegisterIndex.SP, (int)((ctx->GetS32(29) + 64)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
