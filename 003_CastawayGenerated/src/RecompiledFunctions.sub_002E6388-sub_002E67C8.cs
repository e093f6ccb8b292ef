/*
 * Works on one object whose address arrives in register 4. The code reads and writes its 32-bit
 * fields at fixed offsets (164, 168, 172, 184, 188, 192) and passes sub-objects at offsets 136 and
 * 196 to other routines. Every method keeps CPU state in CpuContext and memory in ram, and returns
 * at once when RuntimeDispatcher.CheckEntry returns true. Otherwise each method loads register 31
 * before each call and ends by passing that register to OnReturn. sub_002E65A8 and sub_002E6650
 * lower or raise field 188 by an amount taken from sub_002E9468, then call sub_002E66E8 to run a
 * call sequence on the sub-object at offset 136. sub_002E6528 and sub_002E6568 pass field 192
 * minus or plus one to sub_002D33A8, keeping that value at least 0 or at most 2, while
 * sub_002E67B8 and sub_002E67C8 set and clear field 168, which sub_002E6470 reads to choose its
 * calls.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4 and a second value in register 5, gets a first result from
    /// sub_00344028 called with 8192, and clears that result's first halfword. It then compares
    /// register 5 against two fixed addresses through sub_0047C808, and on a zero result calls
    /// sub_00279C18 with either the scaled or the raw field 188. A fixed chain of calls on the
    /// first result follows, and a second result from sub_00344028 becomes the return value.
    /// </summary>
    public static void sub_002E6388(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, stack adjustment included; the
        // argument equals this function's own entry address.
        if (RuntimeDispatcher.CheckEntry(3040136u, ctx, ram)) return;
        // Reserves a 64-byte frame: registers 18, 16 and 17 go to offsets 16, 48 and 32 as 128-bit
        // values and register 31 to offset 0, all reloaded from the same slots before the frame is
        // released.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48u), ctx->GetVec(16));
        // Adding register 0, which holds zero, copies a register; the object moves to register 18
        // and the second argument to register 16 so both survive the calls below.
        ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(4, 8192);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        // Register 31 gets the address execution resumes at after the call, which the callee
        // passes to OnReturn; every call below is preceded by such a load.
        ctx->SetU64(31, 3040172ul);
        ctx->SetU64(16, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        sub_00344028(ctx, ram);
        // The result of sub_00344028 is kept in register 17 and used as an address; its first
        // halfword is zeroed before any other call sees it.
        ctx->SetU64(17, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(17)), unchecked((ushort)ctx->GetU32(0)));
        // Base plus 6488 forms the fixed address given as first argument, with register 16 as
        // second, to the first sub_0047C808 call.
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 6488));
        ctx->SetU64(31, 3040196ul);
        ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0047C808(ctx, ram);
        // The result is captured before register 4 is rebuilt, so the test reflects only the first
        // sub_0047C808 call.
        var firstResultIsZero = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, 5046272);
        
        if (firstResultIsZero)
        {
            // Zero from the first comparison: sub_002E67A0 returns field 188 scaled by a global
            // factor, and that product, register 17 and zero become the three arguments of
            // sub_00279C18.
            ctx->SetU64(31, 3040212ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_002E67A0(ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 3040228ul);
            ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00279C18(ctx, ram);
        }
        else
        {
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 3040248ul);
            // Register 4 was reset to the base just before the branch, so adding 6472 gives the
            // second fixed address to compare against register 16.
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 6472));
            sub_0047C808(ctx, ram);
            var secondResultIsNonZero = !(unchecked(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            
            if (!secondResultIsNonZero)
            {
                // Only a zero second result reaches sub_00279C18, this time with field 188
                // unscaled; a nonzero result goes straight to the shared tail.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 188u)));
                ctx->SetU64(31, 3040268ul);
                ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00279C18(ctx, ram);
            }
        }
        // All paths meet here: register 17 goes to sub_003DFC40, sub_002753B8 and sub_003DFC40
        // twice, and only the last call's register-2 result is used.
        ctx->SetU64(31, 3040276ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 3040284ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_002753B8(ctx, ram);
        ctx->SetU64(31, 3040292ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 3040300ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003DFC40(ctx, ram);
        // The last result plus one, doubled, is the argument to sub_00344028; a result of 5 gives
        // (5 + 1) * 2 = 12.
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
        ctx->SetU64(31, 3040312ul);
        ctx->SetS32(4, unchecked((int)ctx->GetU32(2) << 1));
        sub_00344028(ctx, ram);
        // The new result stays in register 16 across sub_003DFCA0, which receives it and register
        // 17, and sub_00344060, then becomes the return value.
        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 3040328ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(31, 3040336ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00344060(ctx, ram);
        ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        // The saved registers come back from the prologue slots and the 64 bytes are released
        // before leaving through the reloaded register 31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4 and uses fields 172, 160, 168 and 164 to decide whether
    /// sub_002D32B8 or sub_002E67D0 runs. Every path then passes the sub-object at offset 196 and
    /// field 184 to sub_002E9388. If field 192 and the result of sub_002E9468 are both zero, it
    /// finishes by calling sub_002E6888 with 1, 1, 1.
    /// </summary>
    public static void sub_002E6470(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3040368u, ctx, ram)) return;
        // 48-byte frame: register 16 at offset 32, register 17 at 16, register 31 at 0.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 172u)));
        var flagIsSet = !(unchecked(ctx->GetU64(2) == ctx->GetU64(0)));
        // Register 17 holds the object plus 196 from here on; it becomes the first argument of
        // sub_002E9388 and sub_002E9468.
        ctx->SetS32(17, unchecked(ctx->GetS32(16) + 196));
        
        // Field 172 nonzero, or field 160 zero, skips both calls. Otherwise field 168 nonzero with
        // field 164 zero calls sub_002D32B8, field 168 zero with field 164 nonzero calls
        // sub_002E67D0, and the remaining two combinations call neither.
        if (!flagIsSet)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 160u)));
            if (unchecked(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 184u)));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 168u)));
                var stateIsZero = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                // Field 164 is loaded before the field-168 result is used, so both inner branches
                // test field 164.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 164u)));
                
                if (!stateIsZero)
                {
                    if (!(unchecked(ctx->GetU64(2) == ctx->GetU64(0))))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 184u)));
                    }
                    else
                    {
                        ctx->SetU64(31, 3040440ul);
                        // Register 4 is unchanged since entry, so sub_002D32B8 receives the object
                        // itself.
                        sub_002D32B8(ctx, ram);
                        // Field 184 is read after the call, since argument registers are not
                        // preserved across it.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 184u)));
                    }
                }
                else
                {
                    var resultIsZero = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(17, unchecked(ctx->GetS32(16) + 196));
                    if (!resultIsZero)
                    {
                        ctx->SetU64(31, 3040464ul);
                        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        // sub_002E67D0 gets the object; register 17 is set to offset 196 again
                        // afterwards.
                        sub_002E67D0(ctx, ram);
                        ctx->SetS32(17, unchecked(ctx->GetS32(16) + 196));
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 184u)));
                }
            }
        }
        else
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 184u)));
        }
        // Every path arrives with field 184 in register 5 and the sub-object in register 17, the
        // two arguments of sub_002E9388.
        ctx->SetU64(31, 3040480ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_002E9388(ctx, ram);
        // A nonzero field 192 ends the function, and so does a nonzero result from sub_002E9468 on
        // the sub-object.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 192u)));
        
        if (!(unchecked(ctx->GetU64(2) == ctx->GetU64(0))))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        }
        else
        {
            ctx->SetU64(31, 3040500ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_002E9468(ctx, ram);
            if (!(unchecked(ctx->GetU64(2) == ctx->GetU64(0))))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
            }
            else
            {
                // Only when both are zero does sub_002E6888 run with the object and 1, 1, 1;
                // sub_002E65A8 and sub_002E6650 pass 2, 1, 1 and 1, 2, 1.
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetS32(5, 1);
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 3040528ul);
                ctx->SetS32(7, 1);
                sub_002E6888(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 if field 164 is zero, otherwise 1. In the nonzero case, when field 192 is above
    /// zero, it calls sub_002D33A8 with the object and field 192 minus one: field 192 = 2 gives 1,
    /// while 0 or a negative value makes no call.
    /// </summary>
    public static void sub_002E6528(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3040552u, ctx, ram)) return;
        // 16-byte frame holding only register 31, since no other saved register is used.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 164u)));
        
        if (!(unchecked(ctx->GetU64(2) == ctx->GetU64(0))))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 192u)));
            var valueIsPositive = !(unchecked(ctx->GetS64(5) <= 0L));
            // Register 2 is set to 1 before the test and again after the call, because the call
            // may leave another value there.
            ctx->SetS32(2, 1);
            
            if (valueIsPositive)
            {
                ctx->SetU64(31, 3040596ul);
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + -1));
                sub_002D33A8(ctx, ram);
                ctx->SetS32(2, 1);
            }
        }
        else
        {
            // Zero field 164 returns 0 without reading field 192.
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Counterpart of sub_002E6528 that steps upward: with field 164 nonzero and field 192 below 2
    /// it calls sub_002D33A8 with field 192 plus one. So 0 gives 1 and 1 gives 2, 2 or more makes
    /// no call, and -1 passes too and gives 0.
    /// </summary>
    public static void sub_002E6568(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3040616u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 164u)));
        
        if (!(unchecked(ctx->GetU64(2) == ctx->GetU64(0))))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 192u)));
            // Signed comparison on the value loaded from field 192; register 2 becomes 1 exactly
            // when it is less than 2.
            ctx->SetU64(2, ctx->GetS64(5) < 2L ? 1UL : 0UL);
            var belowLimitIsZero = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
            // The comparison is already captured, so register 2 can take the return value 1 here.
            ctx->SetS32(2, 1);
            
            if (!belowLimitIsZero)
            {
                ctx->SetU64(31, 3040664ul);
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + 1));
                sub_002D33A8(ctx, ram);
                ctx->SetS32(2, 1);
            }
        }
        else
        {
            // Zero field 164 returns 0.
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// When field 164 is nonzero and field 192 is zero, calls sub_002E6888 with 2, 1, 1 and lowers
    /// field 188 by one plus half of sub_002E9468's result, clamped at 0. It then runs
    /// sub_002E9458, sub_002D3028 and sub_002E66E8. Returns 1 whenever field 164 is nonzero, 0
    /// otherwise.
    /// </summary>
    public static void sub_002E65A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3040680u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 164u)));
        
        if (!(unchecked(ctx->GetU64(2) == ctx->GetU64(0))))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 192u)));
            var busyIsSet = !(unchecked(ctx->GetU64(2) == ctx->GetU64(0)));
            // Return value 1 is set before the test, so a nonzero field 192 returns 1 with no
            // further work.
            ctx->SetS32(2, 1);
            
            if (!busyIsSet)
            {
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetS32(5, 2);
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 3040748ul);
                ctx->SetS32(7, 1);
                sub_002E6888(ctx, ram);
                ctx->SetS32(17, unchecked(ctx->GetS32(16) + 196));
                ctx->SetU64(31, 3040760ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_002E9468(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 188u)));
                // Adding the sign bit before the arithmetic shift makes halving round toward zero:
                // 5 gives 2, -3 gives (1 - 3) >> 1 = -1.
                ctx->SetS32(3, unchecked((int)(ctx->GetU32(2) >> 31)));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + -1));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) >> 1));
                // New value is field 188 - 1 - half; field 188 = 10 and a result of 5 give 10 - 1
                // - 2 = 7.
                ctx->SetS32(4, unchecked(ctx->GetS32(4) - ctx->GetS32(3)));
                var positionIsNonNegative = unchecked(ctx->GetS64(4) >= 0L);
                // The value is stored first and, if negative, overwritten with register 0, so
                // field 188 ends no lower than 0; field 188 = 1 with a result of 5 gives -2,
                // stored as 0.
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 188u), ctx->GetU32(4));
                
                if (!positionIsNonNegative)
                {
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 188u), ctx->GetU32(0));
                }
                // With field 188 updated, sub_002E9458 runs on the sub-object, then sub_002D3028
                // and sub_002E66E8 on the object, in this order.
                ctx->SetU64(31, 3040804ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_002E9458(ctx, ram);
                ctx->SetU64(31, 3040812ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_002D3028(ctx, ram);
                ctx->SetU64(31, 3040820ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_002E66E8(ctx, ram);
                ctx->SetS32(2, 1);
            }
        }
        else
        {
            // Zero field 164 returns 0.
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Mirror of sub_002E65A8 that raises field 188. It calls sub_002E6888 with 1, 2, 1 and adds
    /// one plus half of sub_002E9468's result, with no bound applied, then makes the same three
    /// calls. Register 2 is zero on every exit.
    /// </summary>
    public static void sub_002E6650(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3040848u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32u), ctx->GetVec(16));
        // Here register 17 holds the object and register 16 the sub-object, the reverse of
        // sub_002E65A8.
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29)), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 164u)));
        var enabledIsZero = unchecked(ctx->GetU64(2) == ctx->GetU64(0));
        // Return value 0 is set before each test, so both early exits return 0.
        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        
        if (!enabledIsZero)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 192u)));
            var busyIsSet = !(unchecked(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            
            if (!busyIsSet)
            {
                ctx->SetS32(5, 1);
                ctx->SetS32(6, 2);
                ctx->SetS32(7, 1);
                ctx->SetU64(31, 3040912ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_002E6888(ctx, ram);
                ctx->SetS32(16, unchecked(ctx->GetS32(17) + 196));
                ctx->SetU64(31, 3040924ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_002E9468(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 188u)));
                // Same round-toward-zero halving as sub_002E65A8; field 188 = 7 and a result of 5
                // give 7 + 1 + 2 = 10.
                ctx->SetS32(3, unchecked((int)(ctx->GetU32(2) >> 31)));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) >> 1));
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + 1));
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + ctx->GetS32(3)));
                ctx->SetU64(31, 3040960ul);
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 188u), ctx->GetU32(5));
                sub_002E9458(ctx, ram);
                ctx->SetU64(31, 3040968ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_002D3028(ctx, ram);
                ctx->SetU64(31, 3040976ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_002E66E8(ctx, ram);
                // Register 2 is cleared after the last call, so this path returns 0 as well.
                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29))));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_002631B0 with the frame base, base | 8 and 256, then sub_0033EE38 with
    /// sub_0034B468's result, the frame base and 1. It passes a fixed address and sub_00263310's
    /// result to sub_0027BDE0. It then runs sub_0027D850, two pairs of sub_0027DA00 with a fixed
    /// address followed by sub_0027E458 with 12, and sub_0027D910 on the object's offset 136.
    /// </summary>
    public static void sub_002E66E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3041000u, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -576));
        ctx->SetS32(6, 256);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 544u), ctx->GetVec(17));
        // OR-ing 8 into the stack pointer equals adding 8 when bit 3 of the stack pointer is
        // clear; bytes 0 to 527 of the frame lie below the saved registers.
        ctx->SetU64(5, ctx->GetU64(29) | 8UL);
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 560u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 528u), ctx->GetU64(31));
        ctx->SetU64(31, 3041036ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_002631B0(ctx, ram);
        ctx->SetU64(31, 3041044ul);
        // Register 17 advances to offset 136 of the object; every call from sub_0027D850 to
        // sub_0027D910 takes this address first.
        ctx->SetS32(17, unchecked(ctx->GetS32(17) + 136));
        sub_0034B468(ctx, ram);
        ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetS32(6, 1);
        ctx->SetU64(31, 3041060ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        sub_0033EE38(ctx, ram);
        // Register 16 is saved by callees, so the fixed address built here survives sub_00263310
        // and becomes the first argument of sub_0027BDE0.
        ctx->SetS32(16, 5046272);
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(31, 3041076ul);
        ctx->SetS32(16, unchecked(ctx->GetS32(16) + 5832));
        sub_00263310(ctx, ram);
        ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 3041088ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0027BDE0(ctx, ram);
        ctx->SetU64(31, 3041096ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0027D850(ctx, ram);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 3041112ul);
        // Same base plus 6488 that sub_002E6388 gives to its first sub_0047C808 call; the second
        // pair below uses base plus 6728.
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 6488));
        sub_0027DA00(ctx, ram);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 3041124ul);
        ctx->SetS32(5, 12);
        sub_0027E458(ctx, ram);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 3041140ul);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + 6728));
        sub_0027DA00(ctx, ram);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 3041152ul);
        ctx->SetS32(5, 12);
        sub_0027E458(ctx, ram);
        ctx->SetU64(31, 3041160ul);
        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0027D910(ctx, ram);
        // Saved registers come back from offsets 560, 544 and 528 before the 576 bytes are
        // released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 560u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 544u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 528u)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 576));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes no calls and uses no frame. Returns in register 2 the low 32 bits of the signed
    /// product of field 188 and a word at a fixed address, and also writes the product into LO and
    /// HI.
    /// </summary>
    public static void sub_002E67A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3041184u, ctx, ram)) return;
        ctx->SetS32(3, 4849664);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 188u)));
        // The large unsigned offset wraps modulo 2^32, so it subtracts 25496 from the base in
        // register 3.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294941800u)));
        var product = unchecked((long)ctx->GetS32(5) * (long)ctx->GetS32(2));
        // LO takes the low 32 bits and HI the high 32 bits, each sign-extended: 3 times 10 gives
        // LO 30 and HI 0, while -1 times 1 leaves both all ones.
        ctx->LO = unchecked((ulong)(int)product);
        ctx->HI = unchecked((ulong)(int)(product >> 32));
        ctx->SetS32(2, (int)product);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets field 168 to 1 and leaves 1 in register 2; sub_002E67C8 clears the field, and
    /// sub_002E6470 reads it to choose between sub_002D32B8 and sub_002E67D0.
    /// </summary>
    public static void sub_002E67B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3041208u, ctx, ram)) return;
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 168u), ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_002E67C8(CpuContext* ctx, byte* ram)
    {
        // Stores register 0 into field 168 and leaves register 2 as the caller left it.
        if (RuntimeDispatcher.CheckEntry(3041224u, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 168u), ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
