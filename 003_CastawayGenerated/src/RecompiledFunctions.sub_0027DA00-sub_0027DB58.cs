/*
 * Two routines that each add up to three pieces of data through the structure whose address
 * arrives in slot 4. Before any piece is added, the word at +0 and the word at +4 must both be
 * nonzero. The word at +12 is a limit and the word at +16 is a running total. Each piece goes
 * through the same steps: sub_0047CA6C on the source address gives an amount, the total at +16
 * grows by that amount, and sub_0027D0F8 is called with the structure when the total is not below
 * the limit. Then sub_0047C954 receives the word at +4 and the source, and the word at +4 advances
 * by the amount. Both routines keep the structure pointer in slot 16 throughout and restore the
 * saved slots before returning through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function at 0x0027DA00
    public static unsafe void sub_0027DA00(CpuContext* ctx, byte* ram)
    {
        // If RuntimeDispatcher.CheckEntry returns true for this address, the whole body is
        // skipped. The check comes before the stack pointer moves, so there is no frame to undo.
        if (RuntimeDispatcher.CheckEntry(0x0027DA00u, ctx, ram)) return;
            // Slot 29 is the stack pointer. This reserves 80 bytes: four 16-byte saves at 16, 32,
            // 48 and 64, and the 8-byte return address at 0. The same 80 is added back just before
            // returning.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            // Base value for the fixed source addresses. Adding 1136 below gives 4981872, the
            // source of the first piece.
            ctx->SetS32(2, 4980736);
            Ps2Memory.Write128(ctx, ram,(ctx->GetU32(29) + 64u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram,(ctx->GetU32(29) + 32u), ctx->GetVec(18));
            // Slot 0 reads as zero, so this add copies the structure pointer into slot 16. Under
            // the MIPS convention slot 16 is callee-saved, which is why it was stored to the frame
            // first.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram,(ctx->GetU32(29) + 16u), ctx->GetVec(19));
            // The second argument is kept in slot 18 as the source of the middle piece. Slot 18 is
            // overwritten with a fixed address only after that piece is finished.
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram,(ctx->GetU32(29) + 48u), ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29)), ctx->GetU64(31));
            // The word at +0 gates everything. When it is zero, every piece is skipped and the
            // routine only restores and returns.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16)))));
            var b = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(19, ctx->GetS32(2) + 1136);
            if (!b)
            {
                // A zero word at +4 also skips the first piece. In that case +0 is reloaded so the
                // next test sees slot 2 holding the same word as on the other path.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 4u))));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16)))));
                }
                else
                {
                    // Slot 31 is set to 2611780, which is 0x0027DA00 + 68, the point in this
                    // routine right after the call. Callees hand it back to
                    // RuntimeDispatcher.OnReturn.
                    ctx->SetU64(31, 2611780u);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // sub_0047CA6C takes the source in slot 4 and returns its result in slot 2.
                    // Copied to slot 17, that result is the amount added both to the total at +16
                    // and to the word at +4.
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 12u))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 16u))));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    // Unsigned test of the new total against the limit at +12. Example with limit
                    // 100 and total 90: an amount of 12 gives 102, which is not below 100, so
                    // sub_0027D0F8 runs. An amount of 5 gives 95, and the call is skipped. The new
                    // total is stored either way.
                    ctx->SetU64(3, (ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL);
                    var c = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram,(ctx->GetU32(16) + 16u), ctx->GetU32(2));
                    if (!c)
                    {
                        ctx->SetU64(31, 2611816u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // sub_0027D0F8 is called with the structure pointer before sub_0047C954
                        // runs. Anything it changes in the structure is therefore in place before
                        // +4 is read.
                        sub_0027D0F8(ctx, ram);
                    }
                    // The word at +4 is read only now, after the possible call above. It goes in
                    // slot 4 and the source in slot 5.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 4u))));
                    ctx->SetU64(31, 2611828u);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_0047C954(ctx, ram);
                    // +4 is re-read after sub_0047C954 returns and advanced by the amount. For
                    // example, 4096 with an amount of 12 becomes 4108.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 4u))));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                    Ps2Memory.Write32(ctx, ram,(ctx->GetU32(16) + 4u), ctx->GetU32(3));
                    // Both paths leave slot 2 holding the word at +0 for the next test.
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16)))));
                }
                // Second piece, whose source is the caller's second argument in slot 18. It is
                // tried only when +0 and +4, re-read after the first piece, are still nonzero.
                var d = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4980736);
                if (!d)
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 4u))));
                    var e = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 4980736);
                    if (!e)
                    {
                        // Same steps as the first piece with slot 18 as the source. The return
                        // address 2611872 is the entry plus 160.
                        ctx->SetU64(31, 2611872u);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_0047CA6C(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 12u))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 16u))));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                        ctx->SetU64(3, (ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL);
                        var f = !(ctx->GetU64(3) == ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram,(ctx->GetU32(16) + 16u), ctx->GetU32(2));
                        if (!f)
                        {
                            ctx->SetU64(31, 2611908u);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0027D0F8(ctx, ram);
                        }
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 4u))));
                        ctx->SetU64(31, 2611920u);
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_0047C954(ctx, ram);
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 4u))));
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                        Ps2Memory.Write32(ctx, ram,(ctx->GetU32(16) + 4u), ctx->GetU32(3));
                    }
                }
            }
            // The third piece re-reads +0 and +4 from memory instead of reusing the earlier tests,
            // so any change made by the calls above is taken into account.
            ctx->SetS32(2, 4980736);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16)))));
            var g = ctx->GetU64(3) == ctx->GetU64(0);
            // Slot 18 is reused now that the second argument is finished. It now holds 4980736 +
            // 1144 = 4981880, the source of the third piece.
            ctx->SetS32(18, ctx->GetS32(2) + 1144);
            if (!g)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 4u))));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 2611968u);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // Third use of the same steps, with 4981880 as the source for both
                    // sub_0047CA6C and sub_0047C954.
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 12u))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 16u))));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    ctx->SetU64(3, (ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL);
                    var h = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram,(ctx->GetU32(16) + 16u), ctx->GetU32(2));
                    if (!h)
                    {
                        ctx->SetU64(31, 2612004u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0027D0F8(ctx, ram);
                    }
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 4u))));
                    ctx->SetU64(31, 2612016u);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 4u))));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                    Ps2Memory.Write32(ctx, ram,(ctx->GetU32(16) + 4u), ctx->GetU32(3));
                }
            }
            // Restores the four 128-bit slots and the return address from the offsets they were
            // saved at. After that the 80 bytes are released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,(ctx->GetU32(29) + 64u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram,(ctx->GetU32(29) + 48u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram,(ctx->GetU32(29) + 32u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram,(ctx->GetU32(29) + 16u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            // Control continues at the restored return address through the dispatcher rather than
            // by a plain return.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 0x0027DB58
    public static unsafe void sub_0027DB58(CpuContext* ctx, byte* ram)
    {
        // Same entry check as the routine above: the body is skipped before any frame exists.
        if (RuntimeDispatcher.CheckEntry(0x0027DB58u, ctx, ram)) return;
            // Reserves a 208-byte frame. Bytes 0 to 127 are a scratch area filled below, the
            // return address is at 128, and the four saved slots are at 144 to 192.
            ctx->SetS32(29, ctx->GetS32(29) + -208);
            ctx->SetS32(2, 4980736);
            Ps2Memory.Write128(ctx, ram,(ctx->GetU32(29) + 192u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram,(ctx->GetU32(29) + 160u), ctx->GetVec(18));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram,(ctx->GetU32(29) + 144u), ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram,(ctx->GetU32(29) + 176u), ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram,(ctx->GetU32(29) + 128u), ctx->GetU64(31));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16)))));
            var b = ctx->GetU64(3) == ctx->GetU64(0);
            // The first piece's source is 4980736 + 168 = 4980904.
            ctx->SetS32(19, ctx->GetS32(2) + 168);
            if (!b)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 4u))));
                var c = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, 4980736);
                if (!c)
                {
                    // Same steps as the first routine. The return address 2612124 is 0x0027DB58 +
                    // 68.
                    ctx->SetU64(31, 2612124u);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 12u))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 16u))));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    // Same unsigned limit test. sub_0027D0F8 runs once the total at +16 reaches or
                    // passes the word at +12.
                    ctx->SetU64(3, (ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL);
                    var d = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram,(ctx->GetU32(16) + 16u), ctx->GetU32(2));
                    if (!d)
                    {
                        ctx->SetU64(31, 2612160u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0027D0F8(ctx, ram);
                    }
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 4u))));
                    ctx->SetU64(31, 2612172u);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 4u))));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                    Ps2Memory.Write32(ctx, ram,(ctx->GetU32(16) + 4u), ctx->GetU32(3));
                }
            }
            // This call runs regardless of +0 and +4. sub_003D6990 receives the scratch area at
            // the stack pointer in slot 4, 4980736 - 1664 = 4979072 in slot 5, and the caller's
            // second argument in slot 6.
            ctx->SetS32(5, 4980736);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -1664);
            ctx->SetU64(31, 2612204u);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003D6990(ctx, ram);
            // Only the filling is unconditional. Adding the scratch area as the middle piece still
            // needs +0 and +4 nonzero, read again after sub_003D6990.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16)))));
            var e = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!e)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 4u))));
                var f = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4980736);
                if (!f)
                {
                    ctx->SetU64(31, 2612236u);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // The scratch area at the stack pointer is the source for both sub_0047CA6C
                    // and sub_0047C954 in this piece.
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 12u))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 16u))));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    ctx->SetU64(3, (ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL);
                    var g = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram,(ctx->GetU32(16) + 16u), ctx->GetU32(2));
                    if (!g)
                    {
                        ctx->SetU64(31, 2612272u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0027D0F8(ctx, ram);
                    }
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 4u))));
                    ctx->SetU64(31, 2612284u);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 4u))));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                    Ps2Memory.Write32(ctx, ram,(ctx->GetU32(16) + 4u), ctx->GetU32(3));
                    // Reloads the base and +0. Whichever of the three paths reaches the next test,
                    // slot 2 then holds 4980736 and slot 3 holds the word at +0.
                    ctx->SetS32(2, 4980736);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16)))));
                }
            }
            // The third piece is gated on slot 3 as those paths left it, and then on +4.
            var h = ctx->GetU64(3) == ctx->GetU64(0);
            // 4980736 + 1184 = 4981920 becomes the third source in slot 18. It replaces the second
            // argument, which was already used by sub_003D6990.
            ctx->SetS32(18, ctx->GetS32(2) + 1184);
            if (!h)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 4u))));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 2612332u);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // Same amount, limit test, sub_0047C954 call and advance of +4 as the earlier
                    // pieces, with 4981920 as the source.
                    sub_0047CA6C(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 12u))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 16u))));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    ctx->SetU64(3, (ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL);
                    var i = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram,(ctx->GetU32(16) + 16u), ctx->GetU32(2));
                    if (!i)
                    {
                        ctx->SetU64(31, 2612368u);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0027D0F8(ctx, ram);
                    }
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 4u))));
                    ctx->SetU64(31, 2612380u);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0047C954(ctx, ram);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram,(ctx->GetU32(16) + 4u))));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                    Ps2Memory.Write32(ctx, ram,(ctx->GetU32(16) + 4u), ctx->GetU32(3));
                }
            }
            // Restores the saved slots and the return address from the offsets used at entry.
            // After that the 208-byte frame is released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram,(ctx->GetU32(29) + 192u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram,(ctx->GetU32(29) + 176u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram,(ctx->GetU32(29) + 160u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram,(ctx->GetU32(29) + 144u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram,(ctx->GetU32(29) + 128u)));
            ctx->SetS32(29, ctx->GetS32(29) + 208);
            // Returns through the dispatcher to the restored return address.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
