/*
 * Four routines work on a table described by a two-word header: an entry count at offset 0 and, at
 * offset 4, a pointer to an array of 8-byte entries. An entry whose first word is 0 or 4847144
 * (4849664 - 2520) is passed over. sub_003A2BD0 finds the first entry that is not passed over,
 * sub_003A2C38 finds the next one after a given entry, and sub_003A2CA0 copies those entries into
 * a rebuilt table. sub_003A2AB8 looks up a word through the records in registers 4 and 5. Each
 * routine starts with RuntimeDispatcher.CheckEntry and leaves through RuntimeDispatcher.OnReturn
 * with the address in register 31.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns in register 2 one of these: the word at offset 4 of a nonzero pointer from
    /// sub_003A32A8; the word at offset 12 or 8 of the register-4 record when a type halfword
    /// equals 1689 or 27581 and its pointer check passes; or 0. Registers 16-18 and 31 are saved in
    /// a 64-byte frame below register 29.
    /// </summary>
    public static unsafe void sub_003A2AB8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped and no register or memory is touched.
        if (RuntimeDispatcher.CheckEntry(0x003A2AB8u, ctx, ram))
            return;
        // Frame layout: register 16 at +48, 17 at +32 and 18 at +16 (full 128-bit stores), and
        // register 31 at +0.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Register 16 keeps the register-5 argument and register 17 the register-4 argument, so
        // both survive the calls below.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 6u));
        // The condition is taken before register 17 is set, because that assignment happens on
        // both paths.
        var ifCond = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        if (!ifCond)
        {
            // Register 31 gets the resume address before each call, because callees end by handing
            // register 31 to OnReturn.
            ctx->SetU64(31, (ulong)0x003A2AE8u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003B5230(ctx, ram);
            // The first word is read again so the halfword read next comes from whatever it holds
            // after sub_003B5230.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        }

        // A nonzero word at offset 4 of the register-4 record enables the sub_003A32A8 lookup. A
        // nonzero result ends the routine with the word at offset 4 of that result.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        var ifCond73 = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 18 holds the type halfword at offset 6 across the calls that follow.
        ctx->SetZ32(18, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 6u));
        var done = false;
        if (!ifCond73)
        {
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)0x003A2B04u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003A32A8(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                done = true;
            }
        }

        if (!done)
        {
            ctx->SetS32(2, 1689);
            var ifCond110 = !(ctx->GetU64(18) == ctx->GetU64(2));
            // Register 2 is set to 27581 right after the test against 1689. If the 1689 branch is
            // skipped, the second check already has its constant.
            ctx->SetS32(2, 27581);
            if (!ifCond110)
            {
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                // 5439488 + 4294946296 wraps modulo 2^32 to 5418488, which is 21000 below 5439488.
                // The word read there is the pointer compared with the first word of register 16.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946296u));
                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
                // The halfwords at offset 2 of both pointers must match first. Otherwise register
                // 2 becomes 0 and the branch fails.
                var ifCond141 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!ifCond141)
                {
                    // Identical pointers match without a call. Otherwise both pointers move 8
                    // bytes ahead and sub_0047DE90 is called. A zero result becomes 1 through the
                    // "< 1" test, and any other result, for example 5, becomes 0.
                    var ifCond145 = !(ctx->GetU64(4) == ctx->GetU64(5));
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
                    if (!ifCond145)
                    {
                        ctx->SetS32(2, 1);
                    }
                    else
                    {
                        ctx->SetU64(31, (ulong)0x003A2B54u);
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 8));
                        sub_0047DE90(ctx, ram);
                        ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1ul : 0ul);
                    }
                }

                var ifCond181 = ctx->GetU64(2) == ctx->GetU64(0);
                // 27581 is loaded again because register 2 was overwritten by the match result.
                ctx->SetS32(2, 27581);
                if (!ifCond181)
                {
                    // A match on type 1689 returns the word at offset 12 of the register-4 record.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    done = true;
                }
            }

            if (!done)
            {
                var ifCond192 = !(ctx->GetU64(18) == ctx->GetU64(2));
                // Register 2 defaults to 0 when the type halfword is not 27581.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!ifCond192)
                {
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    // This constant wraps to 5418008, which is 21480 below 5439488. The same
                    // two-step check then runs against this second pointer.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945816u));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 2u));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
                    var ifCond226 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!ifCond226)
                    {
                        var ifCond230 = !(ctx->GetU64(4) == ctx->GetU64(5));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
                        if (!ifCond230)
                        {
                            ctx->SetS32(2, 1);
                        }
                        else
                        {
                            ctx->SetU64(31, (ulong)0x003A2BA4u);
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + 8));
                            sub_0047DE90(ctx, ram);
                            ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1ul : 0ul);
                        }
                    }

                    var ifCond266 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!ifCond266)
                    {
                        // A match on type 27581 returns the word at offset 8. A failed match
                        // leaves the 0 set just before.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    }
                }
            }
        }

        // Saved registers are restored and the frame released in reverse of the prologue.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 the address of the first entry that is not passed over. It returns 0
    /// when the array pointer is null, the count is not positive, or every entry is passed over.
    /// Example: a count of 3 with first words 0, 4847144 and 7 returns array + 16.
    /// </summary>
    public static unsafe void sub_003A2BD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003A2BD0u, ctx, ram))
            return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u));
        }
        else
        {
            // A null array pointer returns 0 before the count is read.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // The count is sign-extended before the test, so a word with its top bit set counts as
        // negative and no entry is scanned.
        var ifCond44 = ctx->GetS64(4) <= (long)0;
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!ifCond44)
        {
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, 4849664);
            ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
            // Register 8 holds the marker 4847144.
            ctx->SetS32(8, (int)(ctx->GetS32(2) + -2520));
            bool ifCond86;
            do
            {
                // The result address is rebuilt as array + index*8. Register 6 reads the same
                // entry because it grows by 8 each time the index grows by 1.
                ctx->SetS32(2, (int)(ctx->GetU32(5) << 3));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
                var ifCond66 = !(ctx->GetU64(3) == ctx->GetU64(0));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(7)));
                // Register 2 already holds this entry's address, so it is returned directly.
                if (ifCond66 && !(ctx->GetU64(3) == ctx->GetU64(8)))
                {
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }

                ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                // The loop continues while the index is below the count, using a signed compare.
                ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(4) ? 1ul : 0ul);
                ifCond86 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 8));
            } while (!ifCond86);
        }

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Given the header in register 4 and an entry address in register 5, returns the next entry
    /// after it that is not passed over, or 0 at the array end or when the array pointer is null.
    /// Passing a result from sub_003A2BD0 or from this routine back in visits each such entry in
    /// order.
    /// </summary>
    public static unsafe void sub_003A2C38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003A2C38u, ctx, ram))
            return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        // The search starts one entry later, and the end is array + count*8. Example: count 4,
        // array A, given A+8: it checks A+16 and A+24 and stops at A+32.
        ctx->SetS32(5, (int)(ctx->GetS32(5) + 8));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
        ctx->SetS32(4, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
        // The compare is unsigned, so a start at or past the end returns 0 at once.
        ctx->SetU64(3, ctx->GetU64(5) < ctx->GetU64(4) ? 1ul : 0ul);
        var ifCond59 = ctx->GetU64(3) == ctx->GetU64(0);
        // 4849664 is only used to form the marker in register 3. The entry load replaces it.
        ctx->SetS32(2, 4849664);
        if (!ifCond59)
        {
            ctx->SetS32(3, (int)(ctx->GetS32(2) + -2520));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
            while (true)
            {
                var ifCond79 = ctx->GetU64(2) == ctx->GetU64(0);
                if (ifCond79)
                {
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 8));
                }
                else
                {
                    // Register 5 still points at the inspected entry, because it advances only on
                    // the paths that pass an entry over.
                    var ifCond85 = !(ctx->GetU64(2) == ctx->GetU64(3));
                    if (ifCond85)
                    {
                        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 8));
                }

                ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(4) ? 1ul : 0ul);
                var ifCond110 = ctx->GetU64(2) == ctx->GetU64(0);
                if (ifCond110)
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
            }
        }

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Rebuilds the table whose header is in register 4. It sets up a new header at the bottom of a
    /// 96-byte frame, copies each entry that is not passed over into it, then swaps the headers.
    /// sub_003A2580 and sub_003A2478 (with 2) then receive the stack header, which by then
    /// describes the old array.
    /// </summary>
    public static unsafe void sub_003A2CA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003A2CA0u, ctx, ram))
            return;
        // The new header sits at sp+0 (count) and sp+4 (array). Saved registers go at +32 to +80.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        ctx->SetU64(31, (ulong)0x003A2CCCu);
        // sub_003A2418 receives the stack header and twice the current count, for example 16 for a
        // count of 8. The count read back from sp+0 then sizes sub_003AD6B8's request at 8 bytes
        // per entry.
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 1));
        sub_003A2418(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(2, 5439488);
        // This constant wraps to 5413144, which is 26344 below 5439488. The word read there is
        // sub_003AD6B8's first argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
        ctx->SetU64(31, (ulong)0x003A2CE0u);
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 3));
        sub_003AD6B8(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        // The returned pointer becomes the new array pointer at sp+4. It is then passed to
        // sub_0047C480 with 0 and count*8 bytes.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x003A2CF8u);
        ctx->SetS32(6, (int)(ctx->GetU32(6) << 3));
        sub_0047C480(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        // A count that is not positive (signed) skips copying and goes straight to the swap.
        var ifCond382 = ctx->GetS64(3) <= (long)0;
        ctx->SetS32(2, 4849664);
        if (!ifCond382)
        {
            ctx->SetS32(18, (int)(ctx->GetS32(2) + -2520));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            while (true)
            {
                ctx->SetS32(2, (int)(ctx->GetU32(17) << 3));
                ctx->SetS32(5, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                // Empty and marker entries are passed over. Every other entry goes to sub_003A2D98
                // with the stack header, its address, and its second word.
                var ifCond404 = ctx->GetU64(2) == ctx->GetU64(0);
                if (ifCond404)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                }
                else
                {
                    var ifCond410 = ctx->GetU64(2) == ctx->GetU64(18);
                    if (ifCond410)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    }
                    else
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                        ctx->SetU64(31, (ulong)0x003A2D38u);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_003A2D98(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                    }
                }

                // The index in register 17 survives the calls because the prologue saved that
                // register. The count and array pointer are read again from the old header on each
                // pass.
                ctx->SetS32(17, (int)(ctx->GetS32(17) + 1));
                ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1ul : 0ul);
                var ifCond473 = ctx->GetU64(2) == ctx->GetU64(0);
                if (ifCond473)
                {
                    break;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            }
        }

        // Swap: the caller's header gets the new count and array, and the stack header gets the
        // old ones. Example: caller {8, A} and stack {16, B} become caller {16, B} and stack {8,
        // A}.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(5));
        ctx->SetU64(31, (ulong)0x003A2D74u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(6));
        sub_003A2580(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)0x003A2D80u);
        ctx->SetS32(5, (int)2);
        sub_003A2478(ctx, ram);
        // Saved registers are restored and the 96-byte frame released before returning.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
