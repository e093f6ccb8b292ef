/*
 * Averages a table lookup over a run of 20-byte records whose start and count are read from the
 * object in r4, and returns the mean in F0, or 0.0 when the run is empty. For each record it
 * queries several objects through function pointers taken from their tables, and derives F20 along
 * one of several paths. It scales F20 by the constant in F23, adds a per-record float, and uses
 * the sum as the key into a piecewise-linear table attached to the record. The running sum lives
 * in F22 and the pass count in r23. Both are callee-saved, so the indirect calls and the two
 * direct calls leave them intact. Every register saved in the 208-byte frame on entry is reloaded
 * before control returns through the dispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in r4 to r7. They are copied to r20, r22 and r30, and to the frame slot at
    /// sp+0, so they survive the calls. r4 must point at a start-pointer word followed by a count
    /// word at +4.
    /// </summary>
    public static unsafe void sub_001FF480(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the method returns at once, before the
        // stack pointer moves or any register is saved.
        if (RuntimeDispatcher.CheckEntry(0x1FF480, ctx, ram)) return;
        // The matching +208 at the end must stay in step with every sp-relative save and reload
        // offset used here.
        ctx->SetS32(29, ctx->GetS32(29) + (-208));
        ctx->SetS32(8, 20);
        // 128-bit stores keep the full width of each saved general register, and each offset must
        // match its reload at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        // Adding r0, which always reads zero, is a plain register copy; the same idiom recurs
        // throughout.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(30));
        // r23 starts at zero and counts passes; it becomes the divisor at the end.
        ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(22));
        ctx->SetU64(30, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetFpuBits(20));
        // The unsigned constant wraps, so this reads the word 22868 bytes below the address in r2.
        // r21 then points at an object embedded 196 bytes into the structure that word points to.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        ctx->SetS32(21, ctx->GetS32(4) + 196);
        // The end pointer is start + count * 20. The product is split into LO and HI like a
        // hardware multiply, and only its low 32 bits are used. For start 0x1000 and count 3, the
        // end is 0x103C.
        long multRaw = (long)ctx->GetS32(3) * (long)ctx->GetS32(8);
        ctx->LO = (ulong)(int)multRaw;
        ctx->HI = (ulong)(int)(multRaw >> 32);
        ctx->SetS32(3, (int)multRaw);
        ctx->SetFpuBits(22, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(19) + ctx->GetS32(3));
        // When start equals end the loop never runs, r23 stays zero, and the method returns 0.0.
        bool branchCond0 = ctx->GetU64(19) == ctx->GetU64(3);
        // a2 is parked at sp+0 so it can be passed to sub_001FF7F8 later in the pass.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        if (!branchCond0)
        {
            // The two halves form one 32-bit pattern that moves unchanged into F23 as float bits.
            // F23 is the scale applied to F20 in every pass.
            ctx->SetS32(1, 981663744);
            ctx->SetU64(1, ctx->GetU64(1) | 4719ul);
            ctx->SetFpuBits(23, ctx->GetU32(1));
            bool hasMore;
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                // The count rises before any outcome is known, so a record with an empty table
                // still adds a zero term and lowers the average.
                ctx->SetS32(23, ctx->GetS32(23) + 1);
                // r16 is the record's word at +16. It is passed in r5 to the first and third calls
                // and indexes the float array read before the second call.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
                // Each indirect call follows one pattern. The object's first word is its function
                // table, and a signed halfword at table+N is added to the object pointer to form
                // r4. The word at table+N+4 is the target, and r31 holds the resume address. Here
                // the object is the one r22 points to.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 384u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 388u));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetFpuBits(20, ctx->GetU32(0));
                uint tmp0 = ctx->GetU32(2);
                ctx->SetU64(31, 0x1FF52Cul);
                ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(tmp0, ctx, ram);

                // The first call's result is the object r17 that most later calls in the pass use.
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 232u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 40u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 44u));
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                uint tmp1 = ctx->GetU32(2);
                ctx->SetU64(31, 0x1FF554ul);
                // F21 is the float at byte 68 of the array whose pointer sits at a0+232, indexed
                // by r16 with 4 bytes per element. It is added to the scaled value to form the
                // lookup key.
                ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
                RuntimeDispatcher.CallIndirect(tmp1, ctx, ram);

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                // The second call's result r18 selects which path derives F20 below.
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 160u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 164u));
                uint tmp2 = ctx->GetU32(2);
                ctx->SetU64(31, 0x1FF570ul);
                ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
                // The third call goes to the object at r21, again with r16 in r5.
                RuntimeDispatcher.CallIndirect(tmp2, ctx, ram);

                bool jumpToScale = false;
                // A nonzero result goes straight to the fourth call. A zero result first passes
                // the word at a0+228 to sub_00254090; a nonzero answer from it ends the derivation
                // with F20 still at the 0.0 set earlier in the pass.
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                }
                else
                {
                    ctx->SetU64(31, 0x1FF580ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 228u));
                    sub_00254090(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        jumpToScale = true;
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    }
                }

                if (!jumpToScale)
                {
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
                    uint tmp3 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x1FF59Cul);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(tmp3, ctx, ram);
                    // If the fourth call returns zero, a fifth call runs, and a zero from that
                    // also leaves F20 at 0.0. r18 - 23 is recomputed after each call because the
                    // call overwrote r2.
                    bool firstNonZero = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(18) + (-23));
                    if (!firstNonZero)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
                        uint tmp4 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x1FF5B8ul);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(tmp4, ctx, ram);
                        bool secondZero = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(18) + (-23));
                        if (secondZero)
                        {
                            jumpToScale = true;
                        }
                    }
                }

                if (!jumpToScale)
                {
                    // An unsigned compare of r18 - 23 against 3 accepts only r18 values 23, 24 and
                    // 25. For r18 = 10 the difference wraps to a huge unsigned value and the test
                    // fails.
                    ctx->SetU64(2, ctx->GetU64(2) < 3ul ? 1ul : 0ul);
                    bool branchCond1 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    if (!branchCond1)
                    {
                        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x1FF5DCul);
                        ctx->SetU64(7, ctx->GetU64(30) + ctx->GetU64(0));
                        // For those selectors, sub_001FF7F8 receives the original a0, the saved
                        // a2, the object r17 and the original a3, and its F0 result becomes F20.
                        sub_001FF7F8(ctx, ram);
                        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                        jumpToScale = true;
                    }
                }

                if (!jumpToScale)
                {
                    // A zero r18 falls through to the fifth-call path below; any other value
                    // selects an entry of a fixed table with 12-byte entries.
                    bool condEval = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetS32(2, 4980736);
                    if (!condEval)
                    {
                        ctx->SetS32(3, 12);
                        ctx->SetS32(2, ctx->GetS32(2) + (-13984));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 228u));
                        ctx->LO = ctx->GetU64(2);
                        // LO holds the table base, and Madd adds r18 * 12 to it, leaving the entry
                        // address in r3. For r18 = 2 the entry lies 24 bytes past the base.
                        Ps2Mmi.Madd(ctx, 3, 18, 3);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1424u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
                        // The entry's word at +4 indexes halfwords in the block named at +1424 of
                        // the a0+228 object, read 108 bytes further in. A nonzero word at +8 turns
                        // that value v into 1000 - v.
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                        bool flagZero = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 108u));
                        if (!flagZero)
                        {
                            ctx->SetS32(2, 1000);
                            ctx->SetS32(18, ctx->GetS32(2) - ctx->GetS32(18));
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
                        uint tmp5 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x1FF638ul);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(tmp5, ctx, ram);

                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        // The fourth call is repeated and its result overwrites r16, which this
                        // pass no longer needs. A sixth call follows.
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92u));
                        uint tmp6 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x1FF650ul);
                        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(tmp6, ctx, ram);

                        ctx->SetFpuBits(0, ctx->GetU32(2));
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->SetFpuBits(1, ctx->GetU32(18));
                        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                        ctx->SetFpuBits(2, ctx->GetU32(16));
                        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                        // F20 = r16 + r2 * r18 * F23, with all three integers converted to float;
                        // the shared step below scales it by F23 again. For r16 = 100, r2 = 3 and
                        // r18 = 900, F20 = 100 + 2700 * F23.
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[23]);
                        ctx->F[20] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                        jumpToScale = true;
                    }
                }

                if (!jumpToScale)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
                    uint tmp7 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x1FF698ul);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(tmp7, ctx, ram);
                    ctx->SetFpuBits(20, ctx->GetU32(2));
                    // On the zero-selector path, F20 is simply the fifth call's integer result as
                    // a float.
                    ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
                }

                // Every path meets here, including those that left F20 at 0.0.
                ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[23]);

                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                bool hasTable = !(ctx->GetU64(4) == ctx->GetU64(0));
                // The key is F21 + F20, and r4 holds the pair count read from record+8.
                ctx->F[1] = Ps2Float.Add(ctx->F[21], ctx->F[20]);
                if (!hasTable)
                {
                    ctx->SetS32(9, ctx->GetS32(19) + 20);
                    // With an empty table the lookup yields 0.0. r8 and r7 are reread from a0 so
                    // the end bound can be recomputed.
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                }
                else
                {
                    // The table at record+0 holds 8-byte pairs, with x at +0 and y at +4. The
                    // search starts at the last pair and moves toward the first, stopping at the
                    // first index i where x_i < key; F3 keeps key - x_i. F4 and F2 hold 0.0 for
                    // the compare.
                    ctx->SetFpuBits(3, ctx->GetU32(0));
                    ctx->SetS32(5, ctx->GetS32(4) + (-1));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                    ctx->SetS32(9, ctx->GetS32(19) + 20);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                    // A count that reads as negative skips the search.
                    bool branchCond2 = ctx->GetS64(5) < 0L;
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                    if (!branchCond2)
                    {
                        ctx->SetS32(3, (int)ctx->GetU32(5) << 3);
                        ctx->SetFpuBits(4, ctx->GetFpuBits(3));
                        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(6));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->F[3] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[4], ctx->F[3]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(2, ctx->GetFpuBits(4));
                            ctx->SetS32(5, ctx->GetS32(5) + (-1));
                            while (true)
                            {
                                // r2 steps back 8 bytes per pair in step with r5. When r5 drops
                                // below zero, no pair lay below the key and r5 ends at -1.
                                bool pastStart = ctx->GetS64(5) < 0L;
                                ctx->SetS32(2, ctx->GetS32(2) + (-8));
                                if (pastStart)
                                {
                                    break;
                                }
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->F[3] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[3]);
                                if (ctx->Cop1Condition)
                                {
                                    break;
                                }
                                ctx->SetS32(5, ctx->GetS32(5) + (-1));
                            }
                        }
                    }
                    ctx->SetS32(2, ctx->GetS32(4) + (-1));

                    // r5 is compared with count-1 before r2 is reused. Once r2 holds -1, the
                    // else-if test below means r5 == -1.
                    bool notLast = !(ctx->GetU64(5) == ctx->GetU64(2));
                    ctx->SetS32(2, -1);
                    if (!notLast)
                    {
                        // When the key exceeds the last pair's x, the result is that pair's y.
                        ctx->SetS32(2, (int)ctx->GetU32(5) << 3);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    }
                    else if (ctx->GetU64(5) == ctx->GetU64(2))
                    {
                        // When the key is at or below every x, the result is the first pair's y.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
                    }
                    else
                    {
                        // Otherwise it interpolates between pairs i and i+1, using a per-segment
                        // float f_i from the array at record+4: y_i + (key - x_i) * f_i * (y_{i+1}
                        // - y_i). For pairs (0,10) and (10,30), f_0 = 0.1 and key 5, the result is
                        // 10 + 5 * 0.1 * 20 = 20.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                        ctx->SetS32(3, (int)ctx->GetU32(5) << 3);
                        ctx->SetS32(2, (int)ctx->GetU32(5) << 2);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                        ctx->F[0] = Ps2Float.Add(ctx->F[3], ctx->F[2]);
                    }
                }

                // The end is recomputed from a0 each pass and r19 advances by 20. The loop stops
                // only on exact equality, so the end must lie a whole number of 20-byte steps past
                // the start.
                ctx->SetS32(2, 20);
                long multRaw2 = (long)ctx->GetS32(7) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)multRaw2;
                ctx->HI = (ulong)(int)(multRaw2 >> 32);
                ctx->SetS32(3, (int)multRaw2);
                ctx->SetU64(19, ctx->GetU64(9) + ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(8));
                hasMore = !(ctx->GetU64(19) == ctx->GetU64(2));
                // Each pass's lookup result is added to the running sum.
                ctx->F[22] = Ps2Float.Add(ctx->F[22], ctx->F[0]);
            } while (hasMore);
        }
        ctx->SetFpuBits(0, ctx->GetU32(0));
        // F0 defaults to 0.0 and otherwise becomes sum / count. Three passes yielding 2, 4 and 9
        // return 15 / 3 = 5.
        bool countZero = ctx->GetU64(23) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        if (!countZero)
        {
            ctx->SetFpuBits(0, ctx->GetU32(23));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Div(ctx->F[22], ctx->F[0]);
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176u));
        // This pops the frame; the return then resumes at the address reloaded into r31.
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
