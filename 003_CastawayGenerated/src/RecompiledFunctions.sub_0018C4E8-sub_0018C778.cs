/*
 * Two routines that work on emulated PS2 state, reading and writing guest RAM through Ps2Memory
 * and passing values in numbered CpuContext registers. sub_0018C4E8 takes a point pointer in
 * register 4, an output float slot in register 5 and an optional cache record in register 6. It
 * answers from the cache when the cached x and y match the point. Otherwise it may skip the work
 * under global counters, or call sub_0018C1E8 with the point and the vector (0, 0, -1), then copy
 * a found result into the output and cache or record a miss. sub_0018C778 fills a record at
 * register 4 with fixed defaults and returns its address.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 2 is the result: 0 when the word at base+376 is zero, on a cache miss with offset
    /// 44 zero, or when the query finds nothing; nonzero on a served hit, a throttled call or a
    /// found result.
    /// </summary>
    public static unsafe void sub_0018C4E8(CpuContext* ctx, byte* ram)
    {
        // 1623272 is 0x0018C4E8, this routine's own address; when the check returns true nothing
        // below runs.
        if (RuntimeDispatcher.CheckEntry(1623272u, ctx, ram)) return;
        // Opens a 128-byte frame; registers 17, 16 and 18 (as 128-bit vectors) and 31 are saved at
        // sp+96, 112, 80 and 64, and every exit restores them through L4 or L5.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // 5308416 is the high half of a global base; adding 19760 below completes it.
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        // Adding register 0, which is zero, copies a value: the point pointer goes to 17, the
        // output pointer to 18 and the cache pointer to 16, so they survive the later call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        // Register 4 keeps the unadjusted 5308416, and the query path later adds 19760 to reach
        // the same base again.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 19760);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        // When the word at base+376 is zero, everything is skipped and the routine returns 0
        // without writing the output.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 376u)));
        bool managerIsNull = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        if (!managerIsNull)
        {
            bool cacheIsNull = ctx->GetU64(16) == ctx->GetU64(0);
            // Register 3 is the hit flag; only the two match tests below set it to 1.
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cacheIsNull)
            {
                // First hit rule: cache x (offset 32) equals point x, cache y (36) equals point y,
                // and the cached float at offset 40 differs from the global float at 4915200+7116.
                // f2 and f3 keep cache x and point x for the second rule.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetFpuBits(2, ctx->GetFpuBits(1));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                bool xEqual = ctx->Cop1Condition;
                ctx->SetFpuBits(3, ctx->GetFpuBits(0));
                if (xEqual)
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                    bool yEqual = ctx->Cop1Condition;
                    ctx->SetS32(2, 4915200);
                    if (yEqual)
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 7116u));
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetS32(3, 1);
                            goto L0;
                        }
                    }
                }
                // Second hit rule: f0 becomes 0.0; cache x and y must both be 0.0, offset 44 must
                // be zero and the point's x and y must also be 0.0. Example: cache (0, 0), offset
                // 44 zero, point (0, 0, 5) counts as a hit.
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                    ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u)));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            // f1 still holds cache y, which is 0.0 here, so the next test needs
                            // point y of 0.0.
                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[3]);
                            if (ctx->Cop1Condition)
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                                if (ctx->Cop1Condition)
                                {
                                    ctx->SetS32(3, 1);
                                }
                            }
                        }
                    }
                }
                L0: ;
                // Register 2 is preloaded with the 4784128 base that L1 needs, so a miss reaches
                // the query path with it ready.
                bool unchanged = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, 4784128);
                if (unchanged) goto L1;
                // A match is served from the cache only while the counter at offset 24 is zero;
                // otherwise the query path runs.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u)));
                bool hasCount = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 4784128);
                if (hasCount) goto L1;
                // With offset 44 zero the hit returns 0 without output; register 16 is restored
                // here because L5 skips that restore.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
                    goto L5;
                }
                // Otherwise the cached float at offset 40 goes to the output, and the nonzero word
                // at offset 44 becomes the return value.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetFpuBits(0));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u)));
                goto L4;
            }
            ctx->SetS32(2, 4784128);
            L1:
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8464u)));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            }
            else
            {
                bool entryIsNull = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(3, 4784128);
                if (!entryIsNull)
                {
                    // Signed compare of the counter at 4784128+8460 with the limit; register 6
                    // keeps the base for the update at L3.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8460u)));
                    ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(5)) ? 1u : 0u);
                    bool belowLimit = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                    if (!belowLimit)
                    {
                        // Limit reached: no query runs. The cache counter at offset 24 and the
                        // global at 4784128+8468 each grow by one, and the routine returns 1,
                        // writing the cached value first only when offset 44 is nonzero. Example:
                        // counter 3, limit 3 gives 3 < 3 false, so this branch runs.
                        ctx->SetS32(4, 4784128);
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u)));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8468u)));
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u)));
                        ctx->SetS32(3, ctx->GetS32(3) + 1);
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8468u, ctx->GetU32(2));
                        bool flagSet = !(ctx->GetU64(5) == ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(3));
                        if (flagSet) goto L2;
                        ctx->SetS32(2, 1);
                        goto L4;
                    }
                    ctx->SetS32(2, 4784128);
                    // Below the limit, L3 runs the query when the global at 4784128+8472 is zero
                    // or negative, or the cache counter is nonzero; otherwise the routine returns
                    // 1 with no query, through L2 when offset 44 is set.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8472u)));
                    bool noBudget = ctx->GetS64(3) <= 0L;
                    // Loaded before each jump to L3 so the current counter is in register 2 there.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8460u)));
                    if (noBudget) goto L3;
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u)));
                    bool entryCounted = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8460u)));
                    if (entryCounted) goto L3;
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u)));
                    bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (flagClear) goto L4;
                    // L2 copies the cached float at offset 40 to the output, clears offset 44 and
                    // returns 1.
                    L2:
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetFpuBits(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(0));
                    goto L4;
                    // L3 resets the cache counter, adds one to the global at 4784128+8460, then
                    // falls into the query with point z in f0.
                    L3:
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8460u, ctx->GetU32(2));
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            }
            // Builds arguments on the stack: sp+0..8 holds point x, y and z plus f12 as received,
            // sp+16..24 holds (0, 0, -1.0), and sp+32 and sp+48 are passed as buffers, with the
            // result read back from sp+32..40.
            ctx->SetS32(3, ctx->GetS32(29) + 16);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[12]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // -1082130432 is the bit pattern 0xBF800000, which is -1.0f.
            ctx->SetS32(1, -1082130432);
            ctx->SetFpuBits(3, ctx->GetU32(1));
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(1));
            ctx->SetS32(7, ctx->GetS32(29) + 32);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
            ctx->SetS32(8, ctx->GetS32(29) + 48);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
            ctx->SetU64(9, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(3));
            // Register 4 gets the word at offset 28 of the object found through base+376,
            // registers 5 to 9 carry the stack buffers and the cache pointer, and register 31 is
            // set to 1623792 as the resume address.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 376u)));
            ctx->SetU64(31, 1623792);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u)));
            sub_0018C1E8(ctx, ram);
            // A nonzero register 2 from sub_0018C1E8 means a result: the float at sp+40 is written
            // to the output.
            bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            if (!notFound)
            {
                bool resultCacheIsNull = ctx->GetU64(16) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetFpuBits(0));
                if (!resultCacheIsNull)
                {
                    ctx->SetS32(2, 1);
                    // The left/right load and store pairs move 8 bytes, x and y together, into
                    // cache offsets 32 and 36 without needing an aligned address; offset 40 gets
                    // the third float and offset 44 is set to 1.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 39u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 32u);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(2));
                }
                ctx->SetS32(2, 1);
                goto L4;
            }
            // On no result, a cached float at offset 40 equal to the global at 4915200+7116 is
            // cleared to 0, the point's x and y go to offsets 32 and 36, and offset 44 is cleared.
            bool missCacheIsNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!missCacheIsNull)
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 7116u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetFpuBits(1));
            }
        }
        // Return value 0, reached by a query that found nothing and by the early exit when the
        // word at base+376 is zero.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L4:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        L5:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // Control leaves through the dispatcher to the address restored into register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Writes defaults into a record at register 4 without reading it, then returns its address in
    /// register 2.
    /// </summary>
    public static unsafe void sub_0018C778(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1623928u, ctx, ram)) return;
        // 1056964608 is 0x3F000000, the bits of 0.5f; f2 keeps it for offsets 0, 128 and 132.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetS32(2, 4915200);
        // 4915200+9096 forms an address that is stored at offset 184.
        ctx->SetS32(2, ctx->GetS32(2) + 9096);
        ctx->SetS32(3, ctx->GetS32(4) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 184u, ctx->GetU32(2));
        ctx->SetS32(9, ctx->GetS32(4) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(2));
        ctx->SetS32(2, ctx->GetS32(4) + 16);
        // Offsets 4, 8, 12 and, through register 9, 32, 36 and 40 are set to zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(4) + 48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
        ctx->SetS32(6, ctx->GetS32(4) + 80);
        // 1065353216 is 0x3F800000, which is 1.0f; f0 fills the four-float groups starting at
        // offsets 16, 48, 64, 80, 112 and 144.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(3, ctx->GetS32(4) + 64);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
        ctx->SetS32(7, ctx->GetS32(4) + 112);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetFpuBits(0));
        ctx->SetS32(8, ctx->GetS32(4) + 144);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetFpuBits(0));
        ctx->SetS32(10, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetFpuBits(0));
        // Register 2 returns the record address to the caller.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 64u, ctx->GetFpuBits(0));
        // The high half 0x3E99 ORed with 39322 (0x999A) gives 0x3E99999A, about 0.3f, stored at
        // offset 96.
        ctx->SetS32(1, 1050214400);
        ctx->SetU64(1, ctx->GetU64(1) | 39322u);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 96u, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 80u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 132u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 112u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 128u, ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 12u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8u, ctx->GetFpuBits(0));
        // 0x3E4C ORed with 52429 (0xCCCD) gives 0x3E4CCCCD, about 0.2f, stored at offset 160.
        ctx->SetS32(1, 1045168128);
        ctx->SetU64(1, ctx->GetU64(1) | 52429u);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 144u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 160u, ctx->GetFpuBits(1));
        // Register 10 holds 1, stored as an integer at offset 176; offsets 164, 168, 172 and 180
        // get zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 176u, ctx->GetU32(10));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 164u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 168u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 172u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 180u, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
