/*
 * Two routines that work on the PS2 register file in ctx and on memory in ram, and write an
 * outcome through a result pointer the caller passes in a2. sub_001C0238 takes an object in a0 and
 * an argument in a1, which it passes as a1 to every handler it calls. It checks sub_002513B0 and
 * sub_002513A8, called on the word at object+1424, then tries handler entries from a table whose
 * address is stored at 4784128+9232, and falls back to writing a constant into the fixed record at
 * 5308416+1504. sub_001C0490 gets a handler from sub_001E15A8 and may retry with sub_001E15A8(3);
 * if no handler gives a result, it stores 66 at object+72 and calls a method on the object itself.
 * Both keep their inputs in s registers across calls, save those registers and ra in a stack
 * frame, and restore them before passing ra to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 0 in v0 only on the early exit taken when the sub_002513A8 value is 2, 3 or 4, and 1
    /// on every other path. Apart from what callees write through it, the result slot ends as 0, a
    /// handler's return value or the address 5308416+1504.
    /// </summary>
    public static void sub_001C0238(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped, so this routine changes neither
        // registers nor the stack.
        if (RuntimeDispatcher.CheckEntry(0x001C0238, ctx, ram)) return;
        // Reserves a 64-byte frame: ra at sp+0 and the full 128-bit s2, s1, s0 at sp+16, +32 and
        // +48, which the epilogue reads back from the same offsets.
        ctx->SetS32(R.sp, ctx->GetS32(R.sp) + -64);
        // Clears the word a3 points to; this routine never writes that word again.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.a3), ctx->GetU32(R.zero));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.sp) + 32u, ctx->GetVec(R.s1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.sp) + 48u, ctx->GetVec(R.s0));
        // s1 keeps the result-slot pointer from a2 and s0 keeps the object from a0 so both survive
        // the calls below; s2, set just after, keeps a1 for the handler calls.
        ctx->SetU64(R.s1, ctx->GetU64(R.a2) + ctx->GetU64(R.zero));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.sp) + 16u, ctx->GetVec(R.s2));
        ctx->SetU64(R.s0, ctx->GetU64(R.a0) + ctx->GetU64(R.zero));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(R.sp), ctx->GetU64(R.ra));
        // The result slot starts at 0, so a handler that is never reached, or that returns 0,
        // leaves it 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s1), ctx->GetU32(R.zero));
        // The word at object+1424 is used only as a0 for sub_002513B0, sub_002513A8 and
        // sub_002513F0; when it is 0 those calls are skipped and their result is taken as 0.
        ctx->SetS32(R.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 1424u));
        bool noOwner = ctx->GetU64(R.a0) == ctx->GetU64(R.zero);
        ctx->SetU64(R.s2, ctx->GetU64(R.a1) + ctx->GetU64(R.zero));
        if (!noOwner)
        {
            ctx->SetU64(R.ra, 0x001C0270);
            sub_002513B0(ctx, ram);
        }
        else
        {
            ctx->SetU64(R.v0, ctx->GetU64(R.zero) + ctx->GetU64(R.zero));
        }
        bool finished = false;
        // Only a nonzero sub_002513B0 result enables the early exit; with 0 the routine goes
        // straight to the handler lookup.
        if (!(ctx->GetU64(R.v0) == ctx->GetU64(R.zero)))
        {
            ctx->SetS32(R.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 1424u));
            bool noState = ctx->GetU64(R.a0) == ctx->GetU64(R.zero);
            ctx->SetU64(R.v1, ctx->GetU64(R.zero) + ctx->GetU64(R.zero));
            if (!noState)
            {
                ctx->SetU64(R.ra, 0x001C0298);
                sub_002513A8(ctx, ram);
                ctx->SetU64(R.v1, ctx->GetU64(R.v0) + ctx->GetU64(R.zero));
            }
            ctx->SetS32(R.v0, 3);
            if (!(ctx->GetU64(R.v1) == ctx->GetU64(R.v0)))
            {
                ctx->SetU64(R.v0, (ctx->GetS64(R.v1) < 4L) ? 1UL : 0UL);
            }
            // sub_002513A8 is queried again for the exit test only while the result slot still
            // holds 0.
            ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1)));
            if (ctx->GetU64(R.v0) == ctx->GetU64(R.zero))
            {
                ctx->SetS32(R.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 1424u));
                bool noStateAgain = ctx->GetU64(R.a0) == ctx->GetU64(R.zero);
                ctx->SetU64(R.v1, ctx->GetU64(R.zero) + ctx->GetU64(R.zero));
                if (!noStateAgain)
                {
                    ctx->SetU64(R.ra, 0x001C02C8);
                    sub_002513A8(ctx, ram);
                    ctx->SetU64(R.v1, ctx->GetU64(R.v0) + ctx->GetU64(R.zero));
                }
                // Exits early with v0 = 0 when the value is 2, 3 or 4. For example, 3 matches
                // here; 2 passes the below-4 test and then the equality; 4 fails the below-4 test
                // and then matches the compare with 4. Values such as 0, 1, 5 or any negative
                // value go on to the lookup.
                ctx->SetS32(R.v0, 3);
                bool isThree = ctx->GetU64(R.v1) == ctx->GetU64(R.v0);
                ctx->SetU64(R.v0, (ctx->GetS64(R.v1) < 4L) ? 1UL : 0UL);
                if (!isThree)
                {
                    bool notBelowFour = ctx->GetU64(R.v0) == ctx->GetU64(R.zero);
                    ctx->SetS32(R.v0, 2);
                    if (!notBelowFour)
                    {
                        bool isTwo = ctx->GetU64(R.v1) == ctx->GetU64(R.v0);
                        ctx->SetU64(R.v0, ctx->GetU64(R.zero) + ctx->GetU64(R.zero));
                        finished = isTwo;
                    }
                    else
                    {
                        ctx->SetS32(R.v0, 4);
                        if (ctx->GetU64(R.v1) == ctx->GetU64(R.v0))
                        {
                            ctx->SetU64(R.v0, ctx->GetU64(R.zero) + ctx->GetU64(R.zero));
                            finished = true;
                        }
                    }
                }
                else
                {
                    ctx->SetU64(R.v0, ctx->GetU64(R.zero) + ctx->GetU64(R.zero));
                    finished = true;
                }
            }
        }
        if (!finished)
        {
            // sub_001DD520 is called with the object. A nonzero result makes the routine try the
            // table entry at +12; a zero result leads, after more checks, to the entry at +16.
            ctx->SetU64(R.ra, 0x001C030C);
            ctx->SetU64(R.a0, ctx->GetU64(R.s0) + ctx->GetU64(R.zero));
            sub_001DD520(ctx, ram);
            bool noEntry = ctx->GetU64(R.v0) == ctx->GetU64(R.zero);
            ctx->SetS32(R.v0, 4784128);
            bool found = false;
            bool store = false;
            if (!noEntry)
            {
                // The word at 4784128+9232 is the address of a table of word-sized pointers;
                // offset 12 is its fourth entry.
                ctx->SetS32(R.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v0) + 9232u));
                ctx->SetS32(R.a2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v1) + 12u));
                bool noHandler = ctx->GetU64(R.a2) == ctx->GetU64(R.zero);
                ctx->SetU64(R.a1, ctx->GetU64(R.s2) + ctx->GetU64(R.zero));
                if (!noHandler)
                {
                    // The entry's first word points to a block. The block's signed halfword at +32
                    // is added to the entry address to form a0, and its word at +36 is the target
                    // given to CallIndirect, with a1 set to the saved a1 argument.
                    ctx->SetS32(R.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.a2)));
                    ctx->SetS32(R.a0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.v1) + 32u));
                    ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v1) + 36u));
                    uint t0 = ctx->GetU32(R.v0);
                    ctx->SetU64(R.ra, 0x001C0338);
                    ctx->SetS32(R.a0, ctx->GetS32(R.a2) + ctx->GetS32(R.a0));
                    RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                    // A nonzero return is both the success flag and the value stored in the result
                    // slot.
                    found = !(ctx->GetU64(R.v0) == ctx->GetU64(R.zero));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s1), ctx->GetU32(R.v0));
                }
                // When the entry is 0 or its call returned 0, v1 gets the base 5308416 and v0 a
                // constant word, both used by the store step below.
                if (!found)
                {
                    ctx->SetS32(R.v0, 1638465536);
                    ctx->SetS32(R.v1, 5308416);
                    ctx->SetU64(R.v0, ctx->GetU64(R.v0) | 17662UL);
                    store = true;
                }
            }
            else
            {
                // With no result from sub_001DD520, the word at object+236 points to a record.
                // That record's word at +188 must be 0 for the +16 entry to be tried; a nonzero
                // value leaves v0 at 0 and skips it.
                ctx->SetS32(R.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 236u));
                ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v1) + 188u));
                bool busy = !(ctx->GetU64(R.v0) == ctx->GetU64(R.zero));
                ctx->SetU64(R.v0, ctx->GetU64(R.zero) + ctx->GetU64(R.zero));
                if (!busy)
                {
                    ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v1) + 192u));
                    // If the word at +4 of the record pointed to by +192 equals 5, the entry is
                    // tried directly. Otherwise sub_002513F0's result decides, and it counts as 0
                    // when object+1424 holds 0.
                    ctx->SetS32(R.a0, 5);
                    ctx->SetS32(R.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v0) + 4u));
                    if (!(ctx->GetU64(R.v1) == ctx->GetU64(R.a0)))
                    {
                        ctx->SetS32(R.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 1424u));
                        bool noState = ctx->GetU64(R.a0) == ctx->GetU64(R.zero);
                        ctx->SetU64(R.v0, ctx->GetU64(R.zero) + ctx->GetU64(R.zero));
                        if (!noState)
                        {
                            ctx->SetU64(R.ra, 0x001C038C);
                            sub_002513F0(ctx, ram);
                        }
                    }
                    else
                    {
                        ctx->SetS32(R.v0, 1);
                    }
                }
                // When v0 is 0 here, found and store both stay false, and control reaches the
                // fallback chain after the store step.
                bool skip = ctx->GetU64(R.v0) == ctx->GetU64(R.zero);
                ctx->SetS32(R.v0, 4784128);
                if (!skip)
                {
                    ctx->SetS32(R.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v0) + 9232u));
                    // Tries the fifth table entry, at +16, using the same call layout and success
                    // test as the +12 entry.
                    ctx->SetS32(R.a2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v1) + 16u));
                    bool noHandler = ctx->GetU64(R.a2) == ctx->GetU64(R.zero);
                    ctx->SetU64(R.a1, ctx->GetU64(R.s2) + ctx->GetU64(R.zero));
                    if (!noHandler)
                    {
                        ctx->SetS32(R.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.a2)));
                        ctx->SetS32(R.a0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.v1) + 32u));
                        ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v1) + 36u));
                        uint t0 = ctx->GetU32(R.v0);
                        ctx->SetU64(R.ra, 0x001C03B8);
                        ctx->SetS32(R.a0, ctx->GetS32(R.a2) + ctx->GetS32(R.a0));
                        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                        found = !(ctx->GetU64(R.v0) == ctx->GetU64(R.zero));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s1), ctx->GetU32(R.v0));
                    }
                    if (!found)
                    {
                        // Uses the same fixed record as the other path but loads it with a
                        // different constant word.
                        ctx->SetS32(R.v0, 472055808);
                        ctx->SetS32(R.v1, 5308416);
                        ctx->SetU64(R.v0, ctx->GetU64(R.v0) | 3340UL);
                        store = true;
                    }
                }
            }
            if (store)
            {
                // Writes the constant to 5308416+1504, makes the result slot hold that address and
                // returns 1. For example, with v1 = 5308416, the slot receives 5308416 + 1504 =
                // 5309920.
                ctx->SetS32(R.a0, ctx->GetS32(R.v1) + 1504);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.v1) + 1504u, ctx->GetU32(R.v0));
                ctx->SetS32(R.v0, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s1), ctx->GetU32(R.a0));
            }
            else if (!found)
            {
                // Reached only from the no-entry path when the +16 entry was skipped; a nonzero
                // result slot returns 1 without any further calls.
                ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1)));
                bool already = !(ctx->GetU64(R.v0) == ctx->GetU64(R.zero));
                ctx->SetS32(R.v0, 1);
                if (!already)
                {
                    ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 236u));
                    ctx->SetS32(R.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v0) + 188u));
                    // Computes a flag. When the word at record+188 is 0, the flag is 1 if the
                    // first word of the record pointed to by +192 is 0 (unsigned below 1).
                    // Otherwise sub_001249A0 is called with record+188's value plus 136 and a1 =
                    // 0, and its v0 becomes the flag.
                    if (ctx->GetU64(R.a0) == ctx->GetU64(R.zero))
                    {
                        ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v0) + 192u));
                        ctx->SetS32(R.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v0)));
                        ctx->SetU64(R.v0, (ctx->GetU64(R.v1) < 1UL) ? 1UL : 0UL);
                        ctx->SetS32(R.s0, 4784128);
                    }
                    else
                    {
                        ctx->SetS32(R.a0, ctx->GetS32(R.a0) + 136);
                        ctx->SetU64(R.ra, 0x001C0408);
                        ctx->SetU64(R.a1, ctx->GetU64(R.zero) + ctx->GetU64(R.zero));
                        sub_001249A0(ctx, ram);
                        ctx->SetS32(R.s0, 4784128);
                    }
                    // The slot address is computed as (flag ^ 1) << 2, plus the table address,
                    // plus 4. For example, flag 1 gives 0 and selects table+4, and flag 0 gives 1
                    // and selects table+8.
                    ctx->SetU64(R.v0, ctx->GetU64(R.v0) ^ 1UL);
                    ctx->SetS32(R.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 9232u));
                    ctx->SetS32(R.v0, (int)(uint)(ctx->GetU32(R.v0)) << 2);
                    ctx->SetU64(R.a1, ctx->GetU64(R.s2) + ctx->GetU64(R.zero));
                    ctx->SetS32(R.v0, ctx->GetS32(R.v0) + ctx->GetS32(R.v1));
                    // Uses the same call layout as the earlier entries; the return value goes into
                    // the result slot.
                    ctx->SetS32(R.a2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v0) + 4u));
                    ctx->SetS32(R.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.a2)));
                    ctx->SetS32(R.a0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.v1) + 32u));
                    ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v1) + 36u));
                    uint t0 = ctx->GetU32(R.v0);
                    ctx->SetU64(R.ra, 0x001C0448);
                    ctx->SetS32(R.a0, ctx->GetS32(R.a2) + ctx->GetS32(R.a0));
                    RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                    bool handled = !(ctx->GetU64(R.v0) == ctx->GetU64(R.zero));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s1), ctx->GetU32(R.v0));
                    // A zero return falls back to the table's first entry at +0, and that call's
                    // return overwrites the result slot.
                    if (!handled)
                    {
                        ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 9232u));
                        ctx->SetU64(R.a1, ctx->GetU64(R.s2) + ctx->GetU64(R.zero));
                        ctx->SetS32(R.a2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v0)));
                        ctx->SetS32(R.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.a2)));
                        ctx->SetS32(R.a0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.v1) + 32u));
                        ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v1) + 36u));
                        uint t1 = ctx->GetU32(R.v0);
                        ctx->SetU64(R.ra, 0x001C0470);
                        ctx->SetS32(R.a0, ctx->GetS32(R.a2) + ctx->GetS32(R.a0));
                        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s1), ctx->GetU32(R.v0));
                    }
                    // Returns 1 whether or not the fallback call produced a nonzero value.
                    ctx->SetS32(R.v0, 1);
                }
            }
            else
            {
                // A handler that succeeded on either table entry has left its value in the result
                // slot, and the routine returns 1.
                ctx->SetS32(R.v0, 1);
            }
        }
        // Restores the caller's s0 here, even though the fallback path reused s0 to hold the
        // 4784128 base.
        ctx->SetVec(R.s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.sp) + 48u));
        ctx->SetVec(R.s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.sp) + 32u));
        ctx->SetVec(R.s2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.sp) + 16u));
        ctx->SetU64(R.ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(R.sp)));
        ctx->SetS32(R.sp, ctx->GetS32(R.sp) + 64);
        // Control returns through OnReturn with the restored ra; v0 carries the routine's result.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(R.ra));
    }

    /// <summary>
    /// Returns -1 after the 66 path and 1 otherwise. The result slot holds the return of the last
    /// handler that ran, or 0. The word at a3 is set to 1 only when the sub_001E15A8(3) handler
    /// runs.
    /// </summary>
    public static void sub_001C0490(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001C0490, ctx, ram)) return;
        // Uses an 80-byte frame: ra at sp+0, then s3, s2, s1 and s0 at sp+16, +32, +48 and +64.
        ctx->SetS32(R.sp, ctx->GetS32(R.sp) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.sp) + 64u, ctx->GetVec(R.s0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.sp) + 48u, ctx->GetVec(R.s1));
        // s0 holds the object (a0), s2 holds a1 for each handler call, s1 holds the result-slot
        // pointer (a2) and s3 holds the flag pointer (a3).
        ctx->SetU64(R.s0, ctx->GetU64(R.a0) + ctx->GetU64(R.zero));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.sp) + 32u, ctx->GetVec(R.s2));
        ctx->SetU64(R.s1, ctx->GetU64(R.a2) + ctx->GetU64(R.zero));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.sp) + 16u, ctx->GetVec(R.s3));
        ctx->SetU64(R.s2, ctx->GetU64(R.a1) + ctx->GetU64(R.zero));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(R.sp), ctx->GetU64(R.ra));
        // The sub_002513A8 value, or 0 when object+1424 holds 0, becomes the argument to
        // sub_001E15A8, whose result is used as the handler address or 0.
        ctx->SetS32(R.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 1424u));
        bool noState = ctx->GetU64(R.a0) == ctx->GetU64(R.zero);
        ctx->SetU64(R.s3, ctx->GetU64(R.a3) + ctx->GetU64(R.zero));
        if (!noState)
        {
            ctx->SetU64(R.ra, 0x001C04C8);
            sub_002513A8(ctx, ram);
        }
        else
        {
            ctx->SetU64(R.v0, ctx->GetU64(R.zero) + ctx->GetU64(R.zero));
        }
        ctx->SetU64(R.ra, 0x001C04DC);
        ctx->SetU64(R.a0, ctx->GetU64(R.v0) + ctx->GetU64(R.zero));
        sub_001E15A8(ctx, ram);
        ctx->SetU64(R.a2, ctx->GetU64(R.v0) + ctx->GetU64(R.zero));
        bool noHandler = ctx->GetU64(R.a2) == ctx->GetU64(R.zero);
        // The slot is cleared after the lookup but before the call, so it stays 0 when there is no
        // handler.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s1), ctx->GetU32(R.zero));
        if (!noHandler)
        {
            // Uses the same method-call layout as in sub_001C0238: block pointer in the handler's
            // first word, this-offset at +32, target at +36.
            ctx->SetS32(R.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.a2)));
            ctx->SetU64(R.a1, ctx->GetU64(R.s2) + ctx->GetU64(R.zero));
            ctx->SetS32(R.a0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.v1) + 32u));
            ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v1) + 36u));
            uint t0 = ctx->GetU32(R.v0);
            ctx->SetU64(R.ra, 0x001C0500);
            ctx->SetS32(R.a0, ctx->GetS32(R.a2) + ctx->GetS32(R.a0));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s1), ctx->GetU32(R.v0));
        }
        bool finished = false;
        ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1)));
        // A retry happens only when the first handler left 0 and sub_002513B0 returns nonzero.
        if (ctx->GetU64(R.v0) == ctx->GetU64(R.zero))
        {
            ctx->SetS32(R.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 1424u));
            bool noOwner = ctx->GetU64(R.a0) == ctx->GetU64(R.zero);
            ctx->SetU64(R.v0, ctx->GetU64(R.zero) + ctx->GetU64(R.zero));
            if (!noOwner)
            {
                ctx->SetU64(R.ra, 0x001C0524);
                sub_002513B0(ctx, ram);
            }
            if (!(ctx->GetU64(R.v0) == ctx->GetU64(R.zero)))
            {
                ctx->SetS32(R.a0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 1424u));
                bool noStateAgain = ctx->GetU64(R.a0) == ctx->GetU64(R.zero);
                ctx->SetU64(R.v1, ctx->GetU64(R.zero) + ctx->GetU64(R.zero));
                if (!noStateAgain)
                {
                    ctx->SetU64(R.ra, 0x001C0540);
                    sub_002513A8(ctx, ram);
                    ctx->SetU64(R.v1, ctx->GetU64(R.v0) + ctx->GetU64(R.zero));
                }
                // Only a sub_002513A8 value of exactly 4 tries the handler that sub_001E15A8
                // returns for argument 3.
                ctx->SetS32(R.v0, 4);
                if (ctx->GetU64(R.v1) == ctx->GetU64(R.v0))
                {
                    ctx->SetU64(R.ra, 0x001C0558);
                    ctx->SetS32(R.a0, 3);
                    sub_001E15A8(ctx, ram);
                    ctx->SetU64(R.a2, ctx->GetU64(R.v0) + ctx->GetU64(R.zero));
                    bool noFallback = ctx->GetU64(R.a2) == ctx->GetU64(R.zero);
                    ctx->SetU64(R.a1, ctx->GetU64(R.s2) + ctx->GetU64(R.zero));
                    if (!noFallback)
                    {
                        ctx->SetS32(R.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.a2)));
                        ctx->SetS32(R.a0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.v1) + 32u));
                        ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v1) + 36u));
                        uint t0 = ctx->GetU32(R.v0);
                        ctx->SetU64(R.ra, 0x001C0578);
                        ctx->SetS32(R.a0, ctx->GetS32(R.a2) + ctx->GetS32(R.a0));
                        RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s1), ctx->GetU32(R.v0));
                        ctx->SetS32(R.v0, 1);
                        // The word at a3 becomes 1 once this handler has run, whatever it
                        // returned. The routine returns 1 at once only if the handler's result,
                        // read back from the slot, is nonzero.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.s3), ctx->GetU32(R.v0));
                        ctx->SetS32(R.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1)));
                        finished = !(ctx->GetU64(R.v1) == ctx->GetU64(R.zero));
                        ctx->SetS32(R.v0, 1);
                    }
                }
            }
        }
        if (!finished)
        {
            // A zero object pointer returns 1 without touching the object.
            bool noObject = ctx->GetU64(R.s0) == ctx->GetU64(R.zero);
            ctx->SetS32(R.v0, 1);
            if (!noObject)
            {
                // A nonzero result slot returns 1. Otherwise the halfword at object+72 is set to
                // 66, and a method is called on the object with a1 = 66 through the block the word
                // at object+80 points to (this-offset at +56, target at +60); then the routine
                // returns -1.
                ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s1)));
                if (!(ctx->GetU64(R.v0) == ctx->GetU64(R.zero)))
                {
                    ctx->SetS32(R.v0, 1);
                }
                else
                {
                    ctx->SetS32(R.v0, 66);
                    ctx->SetS32(R.v1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.s0) + 80u));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(R.s0) + 72u, (ushort)(ctx->GetU32(R.v0)));
                    ctx->SetS32(R.a1, 66);
                    ctx->SetS32(R.a0, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.v1) + 56u));
                    ctx->SetS32(R.v0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.v1) + 60u));
                    uint t0 = ctx->GetU32(R.v0);
                    ctx->SetU64(R.ra, 0x001C05C4);
                    ctx->SetS32(R.a0, ctx->GetS32(R.s0) + ctx->GetS32(R.a0));
                    RuntimeDispatcher.CallIndirect(t0, ctx, ram);
                    ctx->SetS32(R.v0, -1);
                }
            }
        }
        // Restores the four saved registers and ra from the frame and releases its 80 bytes before
        // OnReturn.
        ctx->SetVec(R.s0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.sp) + 64u));
        ctx->SetVec(R.s1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.sp) + 48u));
        ctx->SetVec(R.s2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.sp) + 32u));
        ctx->SetVec(R.s3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.sp) + 16u));
        ctx->SetU64(R.ra, Ps2Memory.Read64(ctx, ram, ctx->GetU32(R.sp)));
        ctx->SetS32(R.sp, ctx->GetS32(R.sp) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(R.ra));
    }
}
