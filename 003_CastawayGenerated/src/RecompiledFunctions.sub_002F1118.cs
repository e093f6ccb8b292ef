/*
 * Runs one routine that picks a report to write out of a chain of address comparisons. It first
 * gets a value from sub_00344028 given 1024 and keeps it in r19; that value is the returned result
 * and the first argument of every output call. It then compares the caller's second argument (r16)
 * against base-plus-offset addresses, using sub_0047C808 and, early on, sub_0047CBB0. The first
 * zero result selects a branch that reads fields reachable from the caller's first argument (r17).
 * That branch writes through sub_0047C954, sub_003D6990 or sub_0047C538. The r21 flag decides
 * whether r19 goes through sub_0047CA6C before it is returned in r2.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

// MIPS source: 0x002F1118

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 MIPS function at 0x002f1118.
    /// </summary>
    public static void sub_002F1118(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true, the whole body is skipped, including the frame setup
        // below.
        if (RuntimeDispatcher.CheckEntry(0x002f1118, ctx, ram)) return;
        // r29 is the MIPS stack pointer, and 160 bytes are reserved. r16–r21 are saved as 128-bit
        // values at offsets 64 to 144 and r31 at 48. Two scratch words sit at 32 and 36, and the
        // area from offset 0 is used as a call argument. Every path reaches L11, which unwinds
        // this same frame.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        // r17 keeps the first argument (r4) and r16 the second (r5) across calls. Adding r0, which
        // always reads zero, is a plain register copy. r16 is later reused as a counter or result
        // in several branches.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(21));
        // sub_00344028 receives 1024 in r4. Its r2 result is copied to r19 and then passed, with 0
        // and 1024, to sub_0047C480.
        ctx->SetS32(4, 1024);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        // Each r31 store before a call is the return address for that call site within the MIPS
        // function; the callee hands it back to the dispatcher when it returns.
        ctx->SetU64(31, 3084620UL);
        // r21 starts at 1 and acts as a flag. Unless a branch clears it, L11 passes r19 to
        // sub_0047CA6C before returning.
        ctx->SetS32(21, 1);
        sub_00344028(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 3084640UL);
        ctx->SetS32(6, 1024);
        sub_0047C480(ctx, ram);
        // 5046272 is a base to which each comparison adds its own offset (20616 here), passed in
        // r4 with r16 in r5. A zero r2 selects the branch, and a nonzero r2 moves on to the next
        // offset.
        ctx->SetS32(4, 5046272);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3084656UL);
        ctx->SetS32(4, ctx->GetS32(4) + 20616);
        sub_0047C808(ctx, ram);
        bool _cond33186f720 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // r4 is reloaded with the base before the test, so both outcomes start from it and add
        // their own offset.
        ctx->SetS32(4, 5046272);
        if (!_cond33186f720)
        {
            // On a zero result, r19 and base+18832 go to sub_0047C954, and control then leaves the
            // if/else for L11.
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 3084680UL);
            ctx->SetS32(5, ctx->GetS32(5) + 18832);
            sub_0047C954(ctx, ram);
        }
        else
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_0047CBB0 compares r16 against base+21208 with 17 in r6. Zero selects the table
            // lookup below; nonzero reloads the base and continues to the 12-count test after this
            // block.
            ctx->SetS32(4, ctx->GetS32(4) + 21208);
            ctx->SetU64(31, 3084704UL);
            ctx->SetS32(6, 17);
            sub_0047CBB0(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 5046272);
            }
            else
            {
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + 21232);
                // The word at sp+32 is zeroed before its address goes to sub_003D6C98 as r6, so it
                // reads as index 0 below unless that call stores into it.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(0));
                ctx->SetU64(31, 3084736UL);
                ctx->SetS32(6, ctx->GetS32(29) + 32);
                sub_003D6C98(ctx, ram);
                ctx->SetU64(31, 3084744UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // sub_002FA2B8 gets the first argument, and its r2 result is the table pointer
                // used next. A zero pointer jumps to L0, which loads the plain base so that L1
                // passes base+21256.
                sub_002FA2B8(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                bool _cond33187e718 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                if (_cond33187e718)
                {
                    goto L0;
                }

                // Shifting the index left by 2 scales it to 4-byte entries, so index 3 reads the
                // word at table+12. The loaded entry is itself a pointer; zero jumps to L1 with r5
                // already at the base, giving base+21256.
                unchecked { ctx->SetS32(2, (int)((int)((ctx->GetU32(2))) << (int)((2 & 0x1F)))); }
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool _cond331883d0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, 5046272);
                if (_cond331883d0)
                {
                    goto L1;
                }

                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                // The entry's words at +8 and +12 are compared as signed values. If +8 is not
                // less, L6 reloads the base and L7 adds 18848. If it is less, 18872 is added here
                // and control jumps to L9. Either way sub_0047C954 receives r19 and that address.
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                bool _cond33188898 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5046272);
                if (_cond33188898)
                {
                    goto L6;
                }

                // The constant-true test makes the jump unconditional while still running the
                // offset add before it.
                int _bc331888e8 = (1);
                ctx->SetS32(5, ctx->GetS32(2) + 18872);
                if (_bc331888e8 != 0)
                {
                    goto L9;
                }

            }

            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 21264);
            ctx->SetU64(31, 3084820UL);
            ctx->SetS32(6, 12);
            // This is the same lookup with base+21264 and 12 in r6. A nonzero result jumps to L2
            // with r4 reset to the base for the following comparisons.
            sub_0047CBB0(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, 5046272);
                goto L2;
            }

            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + 21280);
            // The second scratch word, sp+36, plays the role sp+32 played above: it is zeroed,
            // then its address goes to sub_003D6C98.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(0));
            ctx->SetU64(31, 3084852UL);
            ctx->SetS32(6, ctx->GetS32(29) + 36);
            sub_003D6C98(ctx, ram);
            ctx->SetU64(31, 3084860UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002FA2B8(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            bool _cond33188c40 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
            if (!_cond33188c40)
            {
                // Here the entry is read at offset 20 of table+index*4, so index 2 reads table+28.
                // A zero word goes to L1 (base+21256). Otherwise the word at +8 of that pointer
                // picks 18848 via L7 when nonzero, or 18872 via L8 when zero.
                unchecked { ctx->SetS32(2, (int)((int)((ctx->GetU32(2))) << (int)((2 & 0x1F)))); }
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                bool _cond33188ca0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, 5046272);
                if (_cond33188ca0)
                {
                    goto L1;
                }

                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                bool _cond33188cf0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 5046272);
                if (_cond33188cf0)
                {
                    goto L7;
                }

                int _bc33188d40 = (1);
                ctx->SetS32(2, 5046272);
                if (_bc33188d40 != 0)
                {
                    goto L8;
                }

            }

            // L0 and L1 share the fallback output, which sends base+21256 to sub_0047C954 with
            // r19.
            L0: ;
            ctx->SetS32(5, 5046272);
            L1: ;
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 3084928UL);
            ctx->SetS32(5, ctx->GetS32(5) + 21256);
            sub_0047C954(ctx, ram);
            goto L11;

            L2: ;
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3084948UL);
            // On an offset 20632 match, the word at first-argument+232 goes as r6 to sub_003D6990,
            // along with base+18784, writing into the stack area at sp+0. That area is then passed
            // to sub_0047C954 as r5.
            ctx->SetS32(4, ctx->GetS32(4) + 20632);
            sub_0047C808(ctx, ram);
            bool _cond33188f40 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            if (!_cond33188f40)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232));
                ctx->SetS32(5, 5046272);
                ctx->SetS32(5, ctx->GetS32(5) + 18784);
                ctx->SetU64(31, 3084976UL);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003D6990(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 3084988UL);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047C954(ctx, ram);
                goto L11;
            }

            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3085008UL);
            ctx->SetS32(4, ctx->GetS32(4) + 20656);
            sub_0047C808(ctx, ram);
            bool _cond331891e0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            if (!_cond331891e0)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3085028UL);
                // On an offset 20656 match, r16 is reset for counting. If sub_002FA2B8 returns
                // zero, the count stays 0 and L3 supplies base+18784.
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002FA2B8(ctx, ram);
                bool _cond33189230 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, 5046272);
                if (_cond33189230)
                {
                    goto L3;
                }

                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // r6 counts down from 4 and the loop runs while it stays non-negative, so exactly
                // five consecutive words from the returned pointer are read. r16 ends as the
                // number of nonzero words among them; for example, words 7,0,3,0,1 give 3.
                ctx->SetS32(6, 4);
                bool _cond33189360;
                do
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    ctx->SetS32(2, ctx->GetS32(16) + 1);
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                    ctx->SetS32(6, ctx->GetS32(6) + -1);
                    _cond33189360 = (ctx->GetS64(6) >= 0);
                    if (ctx->GetU64(3) != 0UL)
                    {
                        ctx->SetU64(16, ctx->GetU64(2));
                    }

                } while (_cond33189360);

                int _bc33189440 = (1);
                // The loop leaves r5 at the base. Adding 18784 and jumping to L4 sends r19,
                // base+18784 and the count to sub_003D6990.
                ctx->SetS32(5, ctx->GetS32(5) + 18784);
                if (_bc33189440 != 0)
                {
                    goto L4;
                }

            }

            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3085092UL);
            ctx->SetS32(4, ctx->GetS32(4) + 20680);
            sub_0047C808(ctx, ram);
            bool _cond331895f0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            if (_cond331895f0)
            {
                goto L5;
            }

            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3085112UL);
            // On an offset 20680 match, r16 again starts at 0, and the pointer from sub_002FA2B8
            // is kept in r7.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002FA2B8(ctx, ram);
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            bool _cond331896e0 = ctx->GetU64(7) == ctx->GetU64(0);
            ctx->SetS32(5, 5046272);
            if (!_cond331896e0)
            {
                // The loop walks three words at offsets 56, 60 and 64 of that pointer, with r6
                // running 2,1,0. Each word that is not negative bumps r16, so values 5,-1,0 give
                // 2. A zero pointer skips the loop and leaves the count at 0.
                ctx->SetS32(4, ctx->GetS32(7) + 56);
                ctx->SetS32(6, 2);
                bool _cond33189900;
                do
                {
                    bool _cond331897c8 = ctx->GetU64(7) == ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(16) + 1);
                    if (!_cond331897c8)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 0 ? 1 : 0));
                        if (ctx->GetU64(2) == 0UL)
                        {
                            ctx->SetU64(16, ctx->GetU64(3));
                        }

                    }

                    ctx->SetS32(6, ctx->GetS32(6) + -1);
                    _cond33189900 = (ctx->GetS64(6) >= 0);
                    ctx->SetS32(4, ctx->GetS32(4) + 4);
                } while (_cond33189900);

            }

            // L3 adds the offset to a base already in r5. L4 is entered from the five-word loop
            // with the offset already added.
            L3: ;
            ctx->SetS32(5, ctx->GetS32(5) + 18784);
            L4: ;
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3085184UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            // Here the output goes straight to r19, with the count as the third argument, rather
            // than through the stack area.
            sub_003D6990(ctx, ram);
            goto L11;
            L5: ;
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3085204UL);
            ctx->SetS32(4, ctx->GetS32(4) + 20704);
            sub_0047C808(ctx, ram);
            bool _cond33189ff0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            if (_cond33189ff0)
            {
                goto L10;
            }

            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3085224UL);
            // On an offset 20704 match, r16 starts at 0 and takes sub_002FA2F8's result only when
            // sub_002FA2B8 returned a nonzero pointer. Both calls get the first argument in r4.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002FA2B8(ctx, ram);
            bool _cond3318a0e0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!_cond3318a0e0)
            {
                ctx->SetU64(31, 3085240UL);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                sub_002FA2F8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            }

            // A zero r16 takes L8 (base+18872), and a nonzero one falls into L6/L7 (base+18848).
            // Both end at L9, which passes r19 to sub_0047C954.
            bool _cond3318a1e0 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (_cond3318a1e0)
            {
                goto L8;
            }

            L6: ;
            ctx->SetS32(2, 5046272);
            L7: ;
            int _bc3318a2b0 = (1);
            ctx->SetS32(5, ctx->GetS32(2) + 18848);
            if (_bc3318a2b0 != 0)
            {
                goto L9;
            }

            L8: ;
            ctx->SetS32(5, ctx->GetS32(2) + 18872);
            L9: ;
            ctx->SetU64(31, 3085276UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
            goto L11;
            L10: ;
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 3085296UL);
            ctx->SetS32(4, ctx->GetS32(4) + 20728);
            sub_0047C808(ctx, ram);
            bool _cond3318a5e0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 5046272);
            if (!_cond3318a5e0)
            {
                // On an offset 20728 match, the word at first-argument+236 is subtracted from the
                // one at +240. The difference is arithmetic-shifted right by 2 to count 4-byte
                // entries, so 0x1000 and 0x1010 give 4. That count goes to sub_003D6990 with r19
                // and base+18784.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236));
                ctx->SetS32(5, 5046272);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240));
                ctx->SetS32(5, ctx->GetS32(5) + 18784);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(2));
                ctx->SetU64(31, 3085336UL);
                unchecked { ctx->SetS32(6, (int)((int)(ctx->GetS32(6)) >> (int)((2 & 0x1F)))); }
                sub_003D6990(ctx, ram);
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3085356UL);
                ctx->SetS32(4, ctx->GetS32(4) + 20744);
                sub_0047C808(ctx, ram);
                bool _cond3318a7b0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5046272);
                if (!_cond3318a7b0)
                {
                    // On an offset 20744 match, r18 holds the address first-argument+236, so r18+4
                    // reaches the word at +240. The entry count is computed as above; zero or
                    // negative skips the loop, and r16 is the loop index from 0.
                    ctx->SetS32(2, ctx->GetS32(17) + 236);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                    unchecked { ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) >> (int)((2 & 0x1F)))); }
                    bool _cond3318a8d0 = ctx->GetS64(3) <= 0;
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!_cond3318a8d0)
                    {
                        ctx->SetS32(20, 5046272);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236));
                        // Each pass reads the pointer at index r16 from the array whose start is
                        // read from +236, then that element's word at +80. Only elements with a
                        // nonzero word there produce output. sub_003D6990 writes into the stack
                        // area at sp+0 with base+19496 and the index, and sub_0047C538 receives
                        // r19 and that area.
                        while (true)
                        {
                            unchecked { ctx->SetS32(3, (int)((int)((ctx->GetU32(16))) << (int)((2 & 0x1F)))); }
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 80));
                            bool _cond3318a9d0 = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            if (!_cond3318a9d0)
                            {
                                ctx->SetS32(5, ctx->GetS32(20) + 19496);
                                ctx->SetU64(31, 3085444UL);
                                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_003D6990(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                ctx->SetU64(31, 3085456UL);
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_0047C538(ctx, ram);
                            }

                            // The start and end words are reread and the count recomputed on every
                            // pass, after the calls. The loop stops once the incremented index is
                            // no longer below that count.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236));
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                            unchecked { ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) >> (int)((2 & 0x1F)))); }
                            ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                            if (ctx->GetU64(2) == 0UL)
                            {
                                break;
                            }

                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236));
                        }

                    }

                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 3085508UL);
                    ctx->SetS32(4, ctx->GetS32(4) + 20760);
                    sub_0047C808(ctx, ram);
                    bool _cond3318aeb0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, 5046272);
                    if (!_cond3318aeb0)
                    {
                        ctx->SetU64(31, 3085524UL);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        // On an offset 20760 match, sub_002FA1A8's result on the first argument
                        // decides the return. Zero jumps to L11 with r21 still 1, so r19 goes
                        // through sub_0047CA6C and is returned.
                        sub_002FA1A8(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        bool _cond3318aff0 = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        if (_cond3318aff0)
                        {
                            goto L11;
                        }

                        ctx->SetU64(31, 3085544UL);
                        // On a nonzero result, r21 is cleared so L11 skips sub_0047CA6C. The old
                        // r19 is passed to sub_00344060, and r19 is replaced by the new result,
                        // which is returned.
                        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00344060(ctx, ram);
                        int _bc3318b0a0 = (1);
                        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                        if (_bc3318b0a0 != 0)
                        {
                            goto L11;
                        }

                    }

                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 3085564UL);
                    ctx->SetS32(4, ctx->GetS32(4) + 20776);
                    sub_0047C808(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(4, 5046272);
                    }
                    else
                    {
                        // On an offset 20776 match, the word at 4849664+1664 goes to sub_004111B8.
                        // It is then reread and passed, with that call's result, to sub_00411190,
                        // whose result is kept in r16.
                        ctx->SetS32(16, 4849664);
                        ctx->SetU64(31, 3085584UL);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664));
                        sub_004111B8(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664));
                        ctx->SetU64(31, 3085596UL);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00411190(ctx, ram);
                        // r17 is overwritten with the word at first-argument+220; on this path the
                        // first argument is not used again.
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 220));
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 3085616UL);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        // sub_004631D0 is called twice with the same r16 and r17. The first result
                        // is held in r18, and both results go to sub_00462BB8 as r6 and r7, with
                        // 10 in r5 and 0 in r8.
                        sub_004631D0(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3085632UL);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_004631D0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(5, 10);
                        ctx->SetU64(31, 3085656UL);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00462BB8(ctx, ram);
                        bool _cond3318b2b8 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        // A nonzero result from sub_00462BB8 outputs base+18848 and zero outputs
                        // base+18872, both through sub_0047C954 on r19.
                        if (!_cond3318b2b8)
                        {
                            ctx->SetS32(5, 5046272);
                            ctx->SetU64(31, 3085676UL);
                            ctx->SetS32(5, ctx->GetS32(5) + 18848);
                            sub_0047C954(ctx, ram);
                            goto L11;
                        }

                        ctx->SetS32(5, 5046272);
                        ctx->SetU64(31, 3085696UL);
                        ctx->SetS32(5, ctx->GetS32(5) + 18872);
                        sub_0047C954(ctx, ram);
                        goto L11;
                    }

                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 3085716UL);
                    // An offset 20792 match outputs base+18872. When no compared offset matches,
                    // nothing is written and control reaches L11.
                    ctx->SetS32(4, ctx->GetS32(4) + 20792);
                    sub_0047C808(ctx, ram);
                    bool _cond3318afa0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!_cond3318afa0)
                    {
                        ctx->SetS32(5, 5046272);
                        ctx->SetU64(31, 3085736UL);
                        ctx->SetS32(5, ctx->GetS32(5) + 18872);
                        sub_0047C954(ctx, ram);
                    }

                }

            }

        }

        L11: ;
        // r2, the return value, is set to r19 before the flag test. When r21 is still 1, r19 first
        // goes to sub_0047CA6C, and r2 is set again afterwards because that call may change r2.
        bool _cond3318b3b8 = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        if (!_cond3318b3b8)
        {
            ctx->SetU64(31, 3085752UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        }

        // The callee-saved registers and return address are restored from the prologue's offsets,
        // then the 160 bytes are released. The restored r31 goes to the dispatcher as the point to
        // resume.
        ctx->SetVec((16), Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec((17), Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec((18), Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec((19), Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec((20), Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec((21), Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
