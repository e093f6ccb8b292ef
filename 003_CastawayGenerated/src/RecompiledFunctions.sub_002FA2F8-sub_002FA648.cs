/*
 * These methods work on a CPU register file and memory held in ctx and ram. Arguments arrive in
 * registers 4 to 7 and the result leaves in register 2; register 0 reads as zero, so adding it is
 * a plain copy, and the methods hand control back through RuntimeDispatcher.OnReturn. The pointer
 * word at +320 of the object in register 4 is filled on demand by sub_002FA470, used by
 * sub_002FA4B8 and sub_002FA558, and called through and then cleared by sub_002FA3F0. The float at
 * +324 is set by handler 1 of sub_002FA648 and counted down by sub_002FA558, which calls
 * sub_002F2560 with 1 once the float reaches zero; handler 3 calls sub_002F2560 with 0.
 * sub_002FA618 reaches sub_002FA648 by passing an outer object's word at +4 as the object and the
 * outer object as the source of the code word, while sub_002FA2F8 and the two range tests touch
 * none of this shared state.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 1 in register 2 when a table at register 5 passes two scans, and 0 otherwise, or 0
    /// at once when register 5 is zero. The first scan walks up to five words from the table start
    /// and the second up to three words from offset 20. A zero word is skipped, and either scan
    /// stops as soon as the result flag in register 18 has been cleared.
    /// </summary>
    public static unsafe void sub_002FA2F8(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true for this entry address (3121912 is
        // 0x2FA2F8, the method's own suffix), the method returns at once without building a frame
        // or touching any register.
        if (RuntimeDispatcher.CheckEntry(3121912u, ctx, ram))
        {
            return;
        }
        // Opens an 80-byte frame: registers 16 to 19 are stored as 128-bit values at offsets 64
        // down to 16 and register 31 at offset 0. The epilogue restores them from the same slots
        // before giving the 80 bytes back.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -80)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(19));
        // The test is taken before register 31 is stored but only acted on afterwards, so the save
        // happens on both paths; a zero table pointer skips all the work and yields 0.
        bool branchCond_bc96e8 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        if (!branchCond_bc96e8)
        {
            // Register 16 walks the first scan's entries, register 18 is the result flag starting
            // at 1, and register 17 counts passes. Register 19 keeps the address of the second
            // scan's words, 20 bytes in, which is just past five 4-byte words.
            ctx->SetU64(16, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            ctx->SetS32(18, unchecked((int)(1)));
            ctx->SetU64(17, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(19, unchecked((int)(ctx->GetS32(5) + 20)));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u)))));
            while (true)
            {
                // A null entry costs a pass but is not checked, so it cannot clear the flag.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 4)));
                }
                else
                {
                    // Before each call, register 31 is set to the return address in the same
                    // numbering as the entry addresses; the callee's OnReturn receives it.
                    ctx->SetU64(31, 3121976ul);
                    // Register 4 is not reset here, so on the first pass sub_001DDD08 receives the
                    // caller's register 4 and on later passes whatever the previous pass left
                    // there; the entry pointer itself is not passed.
                    RecompiledFunctions.sub_001DDD08(ctx, ram);
                    ctx->SetU64(31, 3121984ul);
                    // sub_001DE2F8 receives the result of sub_001DDD08, and a nonzero answer from
                    // it lets this entry pass without the field comparison.
                    ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    RecompiledFunctions.sub_001DE2F8(ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 4)));
                    }
                    else
                    {
                        // The entry is reread because register 2 now holds a call result. Its word
                        // at +8 is compared as a signed value against the word at +12, and the
                        // flag is cleared when +8 is smaller: 3 against 5 fails, while 5 against 5
                        // passes.
                        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u)))));
                        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u)))));
                        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8u)))));
                        ctx->SetU64(3, unchecked(((ctx->GetS64(3) < ctx->GetS64(4)) ? 1UL : 0UL)));
                        if (ctx->GetU64(3) != 0UL)
                        {
                            ctx->SetU64(18, ctx->GetU64(0));
                        }
                        ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 4)));
                    }
                }
                // The flag is sampled before the counter is bumped, so a cleared flag ends the
                // scan even if passes remain. When all five entries pass, register 17 runs 1 to 5
                // and the bound check at 5 ends the loop.
                bool branchCond_b58bb8 = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + 1)));
                if (branchCond_b58bb8)
                {
                    break;
                }
                ctx->SetU64(2, unchecked(((ctx->GetS64(17) < 5L) ? 1UL : 0UL)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u)))));
            }
            // The second scan starts over at the saved offset 20 with a fresh counter. It runs
            // even when the first scan has already failed, but the cleared flag then stops it
            // after one pass, so the result stays 0.
            ctx->SetU64(5, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(17, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 0u)))));
            while (true)
            {
                bool branchCond_7dd9d1 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 4)));
                if (!branchCond_7dd9d1)
                {
                    // Here an entry fails when its word at +8 is zero, and unlike the first scan
                    // no calls are made; a null entry again passes.
                    ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 8u)))));
                    if (ctx->GetU64(2) == 0UL)
                    {
                        ctx->SetU64(18, ctx->GetU64(0));
                    }
                }
                bool branchCond_b4e253 = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetS32(17, unchecked((int)(ctx->GetS32(17) + 1)));
                if (branchCond_b4e253)
                {
                    break;
                }
                // Three passes cover offsets 20, 24 and 28.
                ctx->SetU64(2, unchecked(((ctx->GetS64(17) < 3L) ? 1UL : 0UL)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 0u)))));
            }
            // The result is the flag itself: 1 if no entry in either scan cleared it, and 0
            // otherwise.
            ctx->SetU64(2, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
        }
        else
        {
            // A zero table pointer yields 0 without any memory read.
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 80)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets register 2 to 1 when the 32-bit value in register 4 lies in 18..25, and to 0 otherwise.
    /// </summary>
    public static unsafe void sub_002FA3D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3122128u, ctx, ram))
        {
            return;
        }
        // Subtracting 18 and comparing unsigned folds both bounds into one test, because values
        // below 18 go negative, sign-extend and compare as huge. For example, 17 gives -1 and
        // fails, 25 gives 7 and passes, and 26 gives 8 and fails.
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) + -18)));
        ctx->SetU64(2, unchecked(((ctx->GetU64(2) < 8UL) ? 1UL : 0UL)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses the same one-compare range test as sub_002FA3D0, but for 26..33: 26 gives 0 and passes,
    /// 33 gives 7 and passes, and 34 gives 8 and fails.
    /// </summary>
    public static unsafe void sub_002FA3E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3122144u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(4) + -26)));
        ctx->SetU64(2, unchecked(((ctx->GetU64(2) < 8UL) ? 1UL : 0UL)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls through the slot at +320 of the object in register 4, clears the slot and runs
    /// follow-up calls. Register 5 holds flags, and its bit 0 adds a final call to sub_003C0480.
    /// </summary>
    public static unsafe void sub_002FA3F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3122160u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -48)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        // Register 16 keeps the object and register 17 the flags across the calls below, since
        // registers 4 and 5 are overwritten as arguments.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 320u)))));
        bool branchCond_ffddedf = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        if (!branchCond_ffddedf)
        {
            // When the slot is set, its word at +132 points to a record holding a signed 16-bit
            // adjustment at +8 and a target at +12. The adjustment is added to the slot pointer to
            // form register 4, and the target is called through RuntimeDispatcher.CallIndirect
            // with 3 in register 5.
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 132u)))));
            ctx->SetS32(5, unchecked((int)(3)));
            ctx->SetS32(4, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 8u)))));
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 12u)))));
            // The target is captured before register 4 is recomputed, and the sum placed in
            // register 4 uses the slot pointer still held in register 6.
            uint jalrTarget = ctx->GetU32(3);
            ctx->SetU64(31, 3122216ul);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(6) + ctx->GetS32(4))));
            RuntimeDispatcher.CallIndirect(jalrTarget, ctx, ram);
        }
        // The slot is cleared whether or not it was set, so a later sub_002FA470 builds a new one.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 320u), ctx->GetU32(0));
        // Both follow-up calls get 2 in register 5. The first receives the address at +148 of the
        // object and the second the object itself.
        ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + 148)));
        ctx->SetU64(31, 3122232ul);
        ctx->SetS32(5, unchecked((int)(2)));
        RecompiledFunctions.sub_00279E18(ctx, ram);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3122244ul);
        ctx->SetS32(5, unchecked((int)(2)));
        RecompiledFunctions.sub_002BB530(ctx, ram);
        // With bit 0 clear the method returns 0 in register 2; with it set, register 2 holds
        // whatever sub_003C0480 returns.
        ctx->SetU64(2, unchecked(ctx->GetU64(17) & 1UL));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        }
        else
        {
            ctx->SetU64(31, 3122264ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            RecompiledFunctions.sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the slot at +320 of the object in register 4, creating it first when it is zero.
    /// </summary>
    public static unsafe void sub_002FA470(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3122288u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -32)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 320u)))));
        // An existing slot is returned as it is in register 2, so repeated calls do not create a
        // second one.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        }
        else
        {
            // The new value comes from sub_003C03B0 called with 216 and then passed to
            // sub_00296958 with 1. The result of sub_00296958, not that of sub_003C03B0, is the
            // value stored and returned.
            ctx->SetU64(31, 3122324ul);
            ctx->SetS32(4, unchecked((int)(216)));
            RecompiledFunctions.sub_003C03B0(ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 3122336ul);
            ctx->SetS32(5, unchecked((int)(1)));
            RecompiledFunctions.sub_00296958(ctx, ram);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 320u), ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Records registers 6 and 5 in the object's words at +312 and +316, then runs sub_002B9740 on
    /// the slot at +320. It marks the record from +316 and picks one of two follow-up calls by
    /// whether register 7 equals 1.
    /// </summary>
    public static unsafe void sub_002FA4B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3122360u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -64)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(17));
        // Registers 16, 17 and 18 hold the object, register 6 and register 7 across the calls;
        // register 5 is kept only in memory, at +316.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(18));
        ctx->SetU64(17, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetU64(18, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 312u), ctx->GetU32(17));
        // Register 4 gets the slot at +320, which may be zero if sub_002FA470 has not filled it,
        // and is passed on without a check.
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 320u)))));
        ctx->SetU64(31, 3122408ul);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 316u), ctx->GetU32(5));
        RecompiledFunctions.sub_002B9740(ctx, ram);
        // The record at +316 is reread from memory after the call rather than taken from register
        // 5, which the call may have changed.
        ctx->SetS32(6, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 316u)))));
        ctx->SetS32(2, unchecked((int)(1)));
        // Register 5 is set to a fixed address, 5046272 plus 21048, which serves as the second
        // argument to sub_0027AF60.
        ctx->SetS32(3, unchecked((int)(5046272)));
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 0u)))));
        ctx->SetS32(5, unchecked((int)(ctx->GetS32(3) + 21048)));
        bool branchCond_d581e63 = ctx->GetU64(4) == ctx->GetU64(0);
        // The word at +416 of the record is set to 1 before any test, so it is marked even when no
        // call follows.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(6) + 416u), ctx->GetU32(2));
        // sub_0027AF60 runs only when both the record's first word and its word at +36 are
        // nonzero, and it receives the +36 word in register 4.
        if (!branchCond_d581e63)
        {
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(6) + 36u)))));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 3122456ul);
                RecompiledFunctions.sub_0027AF60(ctx, ram);
                // Register 2 is reset to 1 after the call, so the comparison below always tests
                // register 7 against 1.
                ctx->SetS32(2, unchecked((int)(1)));
            }
        }
        if (ctx->GetU64(18) == ctx->GetU64(2))
        {
            // For 1, sub_002F2848 gets the object and the signed 16-bit value at +32 of the
            // address first passed in register 6.
            ctx->SetS32(5, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(17) + 32u)))));
            ctx->SetU64(31, 3122480ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            RecompiledFunctions.sub_002F2848(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        }
        else
        {
            // For any other value, sub_002F2668 gets the object. Register 5 is not set for this
            // call, so it carries whatever was left above.
            ctx->SetU64(31, 3122496ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            RecompiledFunctions.sub_002F2668(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 64)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Counts the float at +324 of the object in register 4 down by a step read from memory. It
    /// calls sub_002F2560 with 1 once the float drops to zero or below.
    /// </summary>
    public static unsafe void sub_002FA558(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3122520u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -32)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 320u)))));
        // When the slot at +320 is set, sub_002B9738 is asked about it, and on a nonzero answer
        // sub_002B97D0 runs on the slot, reread from +320 because register 4 may have changed. In
        // every path, the float at +324 then ends up in FPU register 1.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 324u)));
        }
        else
        {
            ctx->SetU64(31, 3122556ul);
            RecompiledFunctions.sub_002B9738(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 324u)));
            }
            else
            {
                ctx->SetU64(31, 3122572ul);
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 320u)))));
                RecompiledFunctions.sub_002B97D0(ctx, ram);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 324u)));
            }
        }
        // FPU register 2 gets the bits of register 0, so the test is 0 < value. A value already at
        // or below zero is neither changed nor acted on.
        ctx->SetFpuBits(2, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
        bool branchCond_7dfe515 = !ctx->Cop1Condition;
        // The step is read from 4849664 plus 4294966724; the unsigned addition wraps, giving
        // 4849664 minus 572.
        ctx->SetS32(2, unchecked((int)(4849664)));
        if (!branchCond_7dfe515)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294966724u)));
            // The decremented value is stored back before the zero test. For example, 0.5 with a
            // step of 0.2 stores 0.3 and stops, while 0.1 stores -0.1 and calls sub_002F2560.
            ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
            bool branchCond_93d4332 = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 324u), ctx->GetFpuBits(0));
            if (!branchCond_93d4332)
            {
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 3122636ul);
                ctx->SetS32(5, unchecked((int)(1)));
                RecompiledFunctions.sub_002F2560(ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 32)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases 80 bytes from register 29 and then runs sub_002FA5E8 directly, without a return of
    /// its own. The stack pointer that sub_002FA5E8 sees is therefore 80 bytes higher than on entry
    /// here.
    /// </summary>
    public static unsafe void sub_002FA5E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3122656u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 80)));
        RecompiledFunctions.sub_002FA5E8(ctx, ram);
    }

    /// <summary>
    /// Calls sub_002F2AB8 with the word at +4 of the object in register 4 as the first argument and
    /// the object itself as the second. It does nothing when that word is zero.
    /// </summary>
    public static unsafe void sub_002FA5E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3122664u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -16)));
        ctx->SetU64(5, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4u)))));
        bool branchCond_83b9724 = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 31 is restored before the test, so the skip path needs no further reload; the
        // call path sets it for the call and reloads it afterwards.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0u)));
        if (!branchCond_83b9724)
        {
            ctx->SetU64(31, 3122696ul);
            RecompiledFunctions.sub_002F2AB8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0u)));
        }
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Has the same shape as sub_002FA5E8 but forwards to sub_002FA648. The word at +4 becomes the
    /// object that sub_002FA648 acts on, and the outer object supplies the code word at its offset
    /// 0.
    /// </summary>
    public static unsafe void sub_002FA618(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3122712u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -16)));
        ctx->SetU64(5, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4u)))));
        bool branchCond_f1db118 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0u)));
        if (!branchCond_f1db118)
        {
            ctx->SetU64(31, 3122744ul);
            RecompiledFunctions.sub_002FA648(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0u)));
        }
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Dispatches on the signed code word at offset 0 of register 5, acting on the object in
    /// register 4. Code 0 runs handler 1, codes 4 and 8 run handler 3, code 7 runs handler 2, and
    /// any other code does nothing; handled codes return 1 in register 2 and the rest return 0.
    /// </summary>
    public static unsafe void sub_002FA648(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3122760u, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -48)));
        ctx->SetS32(2, unchecked((int)(4)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 0u)))));
        // Register 2 is loaded with each constant before its compare, so it doubles as the
        // comparand and, for unhandled codes, is zeroed to form the 0 result. For code 5, the code
        // is not 4, not below 5, not 7 and not 8, so register 2 ends at 0.
        bool branchCond_5282ae6 = ctx->GetU64(5) == ctx->GetU64(2);
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        // 0 = nothing, 1 = initialize, 2 = check pending, 3 = reset
        int handler;
        if (!branchCond_5282ae6)
        {
            ctx->SetU64(2, unchecked(((ctx->GetS64(5) < 5L) ? 1UL : 0UL)));
            bool branchCond_c038f56 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)(7)));
            if (!branchCond_c038f56)
            {
                // Below 5, only code 0 is handled; codes 1, 2 and 3 and negative codes fall
                // through with 0.
                bool branchCond_aedbd33 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                handler = branchCond_aedbd33 ? 1 : 0;
            }
            else
            {
                bool branchCond_6d7b2cd = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(2, unchecked((int)(8)));
                if (branchCond_6d7b2cd)
                {
                    handler = 2;
                }
                else
                {
                    bool branchCond_57083c0 = ctx->GetU64(5) == ctx->GetU64(2);
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    handler = branchCond_57083c0 ? 3 : 0;
                }
            }
        }
        else
        {
            handler = 3;
        }
        if (handler == 1)
        {
            // Handler 1 first makes sure the word at 4784128 plus 10540 is set, creating it
            // through sub_003C03B0 with 140 and then sub_00273678 and storing the latter's result.
            // The word is reread afterwards, so sub_002737C8 receives the current value.
            ctx->SetS32(16, unchecked((int)(4784128)));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 10540u)))));
            bool branchCond_52945108 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 10540u)))));
            if (!branchCond_52945108)
            {
                ctx->SetU64(31, 3122868ul);
                ctx->SetS32(4, unchecked((int)(140)));
                RecompiledFunctions.sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 3122876ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                RecompiledFunctions.sub_00273678(ctx, ram);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 10540u), ctx->GetU32(2));
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 10540u)))));
            }
            // Register 5 is built from a high constant ORed with 58004 in its low 16 bits, and is
            // passed with the shared word to sub_002737C8.
            ctx->SetS32(5, unchecked((int)(982319104)));
            ctx->SetU64(31, 3122896ul);
            ctx->SetU64(5, ctx->GetU64(5) | 58004UL);
            RecompiledFunctions.sub_002737C8(ctx, ram);
            // The object's word at +316, as stored by sub_002FA4B8, plus 748 is the argument to
            // sub_002E9780.
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 316u)))));
            ctx->SetU64(31, 3122908ul);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 748)));
            RecompiledFunctions.sub_002E9780(ctx, ram);
            // A fixed bit pattern is moved through register 1 into FPU register 0 and stored as
            // the float at +324, which sub_002FA558 later counts down.
            ctx->SetS32(1, unchecked((int)(1065353216)));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(2, unchecked((int)(1)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 324u), ctx->GetFpuBits(0));
        }
        else if (handler == 2)
        {
            ctx->SetS32(2, unchecked((int)(5308416)));
            // Handler 2 calls sub_002BBF50 only when the word at 5308416 plus 19460 is nonzero;
            // the result is 1 either way.
            ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 19460u)))));
            bool branchCond_352ed255 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, unchecked((int)(1)));
            if (!branchCond_352ed255)
            {
                ctx->SetU64(31, 3122952ul);
                RecompiledFunctions.sub_002BBF50(ctx, ram);
                ctx->SetS32(2, unchecked((int)(1)));
            }
        }
        else if (handler == 3)
        {
            // Handler 3 calls sub_002F2560 on the object with 0 in register 5, whereas
            // sub_002FA558 passes 1 when the float expires.
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 3122972ul);
            ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            RecompiledFunctions.sub_002F2560(ctx, ram);
            ctx->SetS32(2, unchecked((int)(1)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0u)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
