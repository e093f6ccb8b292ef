/*
 * Maintains two ring buffers of 32-bit values in emulated memory, one at 0x005100F8 and one at
 * 0x00510160. Each holds 24 word slots followed by a head index at +0x60 and a tail index at
 * +0x64. Head and tail count upward without wrapping, and a slot is reached as base + (index % 24)
 * * 4, so the live entries are the indices with head <= index < tail. sub_001A9C88 and
 * sub_001A9DC8 remove every copy of the argument from the first and second buffer: they shift
 * later entries down over each copy and decrement the tail. sub_001A9F08 pops the first buffer's
 * head when it equals the argument, and clears a word at an offset from the argument once no copy
 * is left. All of them keep the argument in a 16-byte stack frame and hand the return address to
 * the dispatcher when they finish.
 */
#nullable disable
namespace Castaway.Generated;

using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Removes every occurrence of the value in $a0 from the first ring buffer, and does nothing
    /// for a zero argument. It alternates a search pass and a removal pass, starting a fresh search
    /// after each removal, until a search finds no copy.
    /// </summary>
    public static void sub_001A9C88(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // stack adjustment.
        if (RuntimeDispatcher.CheckEntry(0x001A9C88, ctx, ram)) return;
        // 0x001a9c88: addiu $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // The zero test reads $a0 before the value is stored, because $a0 is reused below as a
        // running index and the argument is later read back from the stack slot.
        bool argIsZero = ctx->GetU64(4) == ctx->GetU64(0);
        // 0x001a9c8c: sw $a0, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 0x00000000u, ctx->GetU32(4));
        if (!argIsZero)
        {
            // $t7 holds the upper half of the buffer address, and both the search base $t6 and the
            // removal base $t1 are formed as $t7 + 248, which is 0x005100F8.
            ctx->SetS32(15, unchecked((int)0x00510000u));
            // 0x001a9c94: move $t8, $sp
            ctx->SetU64(24, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(14, ctx->GetS32(15) + 248);
            // L_001a9c9c restarts a full search after a removal by reloading head from +0x60,
            // while L_001a9ca0 below is entered with head already in $a0.
            L_001a9c9c:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(14) + 0x00000060));
            L_001a9ca0:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(14) + 0x00000064));
            // An unsigned head < tail test decides whether any entry is live; equal indices mean
            // the buffer is empty, and the search result in $v0 stays 0.
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(3) ? 1 : 0));
            bool queueEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!queueEmpty)
            {
                // $a3 is the argument read back through $t8, which points at the stack slot
                // written above.
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(24) + 0x00000000));
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                // 24 is the slot count used as the divisor, so HI becomes the head index modulo
                // 24.
                ctx->SetS32(5, 24);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                {uint _n = ctx->GetU32(4); uint _d = ctx->GetU32(5); if (_d == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)_n; } else { ctx->LO = (ulong)(int)(_n / _d); ctx->HI = (ulong)(int)(_n % _d); }};
                while (true)
                {
                    // Emulates the divide-by-zero trap, but the divisor register was just loaded
                    // with 24, so the trap cannot fire here.
                    if (ctx->GetU64(5) == ctx->GetU64(8)) { RuntimeDispatcher.Break(ctx, ram, 7); }
                    ctx->SetU64(2, ctx->HI);
                    // The remainder is scaled by 4 into a byte offset; head 25, for example, gives
                    // slot 1 and reads the word at 0x005100FC.
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ctx->GetS32(14) + ctx->GetS32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 0x00000000));
                    bool found = ctx->GetU64(3) == ctx->GetU64(7);
                    // The index is advanced before the match test, so on exit it points one past
                    // the slot that was compared.
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    // A match jumps to L_001a9d30, which sets $v0 to 1 and enters the removal
                    // pass.
                    if (found)
                    {
                        goto L_001a9d30;
                    }
                    // Stops once the index reaches the tail value captured in $a2 when the search
                    // began.
                    ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(6) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    {uint _n = ctx->GetU32(4); uint _d = ctx->GetU32(5); if (_d == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)_n; } else { ctx->LO = (ulong)(int)(_n / _d); ctx->HI = (ulong)(int)(_n % _d); }};
                }
                // Reaching here means no live slot matched, so $v0 = 0 makes the removal pass
                // below exit the function.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Entry to the removal pass, where $v0 is 1 only when the search found the value.
            L_001a9cec:
            bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(9, ctx->GetS32(15) + 248);
            if (notFound)
            {
                goto L_001a9f28;
            }
            // Head and tail are reloaded from memory here rather than carried over from the
            // search.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(9) + 0x00000060));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(9) + 0x00000064));
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(6) ? 1 : 0));
            bool noEntries = ctx->GetU64(2) == ctx->GetU64(0);
            // $t3 is a sticky matched flag: it starts at 0, and once the first equal slot sets it
            // to 1 it stays set for every later slot in this pass.
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noEntries)
            {
                ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 0x00000000));
                ctx->SetS32(8, 24);
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                // $t5 holds the constant 1, which is copied into $t3 when a slot XORs to zero
                // against the argument.
                ctx->SetS32(13, 1);
                {uint _n = ctx->GetU32(4); uint _d = ctx->GetU32(8); if (_d == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)_n; } else { ctx->LO = (ulong)(int)(_n / _d); ctx->HI = (ulong)(int)(_n % _d); }};
                while (true)
                {
                    if (ctx->GetU64(8) == ctx->GetU64(10)) { RuntimeDispatcher.Break(ctx, ram, 7); }
                    ctx->SetU64(2, ctx->HI);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(7, ctx->GetS32(9) + ctx->GetS32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(7) + 0x00000000));
                    // XOR with the argument gives zero exactly when the slot equals it, and this
                    // is the only place the flag can become 1.
                    ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(12));
                    if (ctx->GetU64(3) == 0UL)
                    {
                        ctx->SetU64(11, ctx->GetU64(13));
                    }
                    bool notMatched = ctx->GetU64(11) == ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(4) + 1);
                    // From the first match onward, each slot is overwritten with its successor, so
                    // all later entries slide down by one and the matched copy drops out.
                    if (!notMatched)
                    {
                        // The last live slot, at tail - 1, has no successor to copy, so it is left
                        // unchanged and only the tail reload and the index advance run.
                        ctx->SetS32(2, ctx->GetS32(6) + -1);
                        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(9) + 0x00000064));
                            goto L_001a9d50;
                        }
                        {uint _n = ctx->GetU32(5); uint _d = ctx->GetU32(8); if (_d == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)_n; } else { ctx->LO = (ulong)(int)(_n / _d); ctx->HI = (ulong)(int)(_n % _d); }};
                        // These checks mirror the trap for the (index + 1) % 24 division just
                        // performed, and $t0 still holds 24.
                        if (ctx->GetU64(8) == ctx->GetU64(10)) { RuntimeDispatcher.Break(ctx, ram, 7); }
                        if (ctx->GetU64(8) == ctx->GetU64(10)) { RuntimeDispatcher.Break(ctx, ram, 7); }
                        ctx->SetU64(2, ctx->HI);
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 0x00000000));
                        // Writes the successor's word into the current slot; because the index
                        // wraps, slot 23 takes the value of slot 0.
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(7) + 0x00000000, ctx->GetU32(3));
                    }
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(9) + 0x00000064));
                    L_001a9d50:
                    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(6) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    {uint _n = ctx->GetU32(4); uint _d = ctx->GetU32(8); if (_d == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)_n; } else { ctx->LO = (ulong)(int)(_n / _d); ctx->HI = (ulong)(int)(_n % _d); }};
                }
            }
            // Taken when the removal pass saw no equal slot; head is reloaded and the search
            // resumes at L_001a9ca0.
            if (ctx->GetU64(11) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(14) + 0x00000060));
                goto L_001a9ca0;
            }
            // The tail drops by one for the single copy removed in this pass. For example, with
            // head 3, tail 6 and slots 3 to 5 holding A, X, B, removing X copies B into slot 4 and
            // stores tail 5, which leaves A, B live.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(9) + 0x00000064));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            // The flag is always 1, so once the decremented tail is stored, control returns to
            // L_001a9c9c for another full search, which catches any further copies.
            int _delay_cond_37 = 1;
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(9) + 0x00000064, ctx->GetU32(2));
            if (_delay_cond_37 != 0)
            {
                goto L_001a9c9c;
            }
            // Reached only from a match in the search loop; $v0 = 1 is set before the jump so the
            // removal pass runs.
            L_001a9d30:
            int _delay_cond_38 = 1;
            ctx->SetS32(2, 1);
            if (_delay_cond_38 != 0)
            {
                goto L_001a9cec;
            }
        }
        // Common exit, which releases the 16-byte frame and returns through $ra via the
        // dispatcher.
        L_001a9f28:
        // 0x001a9f28: addiu $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // 0x001a9f2c: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Performs the same removal as sub_001A9C88 on the second ring buffer, whose base is $t7 + 352
    /// = 0x00510160. That buffer begins right after the first buffer's 0x68 bytes of slots, head
    /// and tail.
    /// </summary>
    public static void sub_001A9DC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001A9DC8, ctx, ram)) return;
        // 0x001a9dc8: addiu $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        bool argIsZero = ctx->GetU64(4) == ctx->GetU64(0);
        // 0x001a9dcc: sw $a0, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 0x00000000, ctx->GetU32(4));
        if (!argIsZero)
        {
            ctx->SetS32(15, unchecked((int)0x00510000u));
            // 0x001a9dd4: move $t8, $sp
            ctx->SetU64(24, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(14, ctx->GetS32(15) + 352);
            L_001a9ddc:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(14) + 0x00000060));
            L_001a9de0:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(14) + 0x00000064));
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(3) ? 1 : 0));
            // Head equal to or past tail means no live entries, and the removal pass then exits at
            // once.
            bool queueEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!queueEmpty)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(24) + 0x00000000));
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(5, 24);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                {uint _n = ctx->GetU32(4); uint _d = ctx->GetU32(5); if (_d == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)_n; } else { ctx->LO = (ulong)(int)(_n / _d); ctx->HI = (ulong)(int)(_n % _d); }};
                while (true)
                {
                    if (ctx->GetU64(5) == ctx->GetU64(8)) { RuntimeDispatcher.Break(ctx, ram, 7); }
                    ctx->SetU64(2, ctx->HI);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ctx->GetS32(14) + ctx->GetS32(2));
                    // Reads the slot at base + (index % 24) * 4 and compares it with the argument
                    // reloaded from the stack.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 0x00000000));
                    bool found = ctx->GetU64(3) == ctx->GetU64(7);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    if (found)
                    {
                        // L_001a9e70 sets $v0 to 1 and jumps to the removal pass at L_001a9e2c.
                        goto L_001a9e70;
                    }
                    ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(6) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    {uint _n = ctx->GetU32(4); uint _d = ctx->GetU32(5); if (_d == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)_n; } else { ctx->LO = (ulong)(int)(_n / _d); ctx->HI = (ulong)(int)(_n % _d); }};
                }
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // The removal pass runs only when the search set $v0 to 1, and otherwise control goes
            // to the exit at L_001a9f7c.
            L_001a9e2c:
            bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(9, ctx->GetS32(15) + 352);
            if (notFound)
            {
                goto L_001a9f7c;
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(9) + 0x00000060));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(9) + 0x00000064));
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(6) ? 1 : 0));
            bool noEntries = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noEntries)
            {
                ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 0x00000000));
                ctx->SetS32(8, 24);
                ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(13, 1);
                {uint _n = ctx->GetU32(4); uint _d = ctx->GetU32(8); if (_d == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)_n; } else { ctx->LO = (ulong)(int)(_n / _d); ctx->HI = (ulong)(int)(_n % _d); }};
                while (true)
                {
                    if (ctx->GetU64(8) == ctx->GetU64(10)) { RuntimeDispatcher.Break(ctx, ram, 7); }
                    ctx->SetU64(2, ctx->HI);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(7, ctx->GetS32(9) + ctx->GetS32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(7) + 0x00000000));
                    // A zero XOR result marks the first copy of the argument, and from then on
                    // every later slot is replaced by its successor.
                    ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(12));
                    if (ctx->GetU64(3) == 0UL)
                    {
                        ctx->SetU64(11, ctx->GetU64(13));
                    }
                    bool notMatched = ctx->GetU64(11) == ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(4) + 1);
                    if (!notMatched)
                    {
                        // The final live slot is not overwritten, because index + 1 would already
                        // be outside the live range.
                        ctx->SetS32(2, ctx->GetS32(6) + -1);
                        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(9) + 0x00000064));
                            goto L_001a9e90;
                        }
                        {uint _n = ctx->GetU32(5); uint _d = ctx->GetU32(8); if (_d == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)_n; } else { ctx->LO = (ulong)(int)(_n / _d); ctx->HI = (ulong)(int)(_n % _d); }};
                        if (ctx->GetU64(8) == ctx->GetU64(10)) { RuntimeDispatcher.Break(ctx, ram, 7); }
                        if (ctx->GetU64(8) == ctx->GetU64(10)) { RuntimeDispatcher.Break(ctx, ram, 7); }
                        ctx->SetU64(2, ctx->HI);
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 0x00000000));
                        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(7) + 0x00000000, ctx->GetU32(3));
                    }
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(9) + 0x00000064));
                    L_001a9e90:
                    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(6) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    {uint _n = ctx->GetU32(4); uint _d = ctx->GetU32(8); if (_d == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)_n; } else { ctx->LO = (ulong)(int)(_n / _d); ctx->HI = (ulong)(int)(_n % _d); }};
                }
            }
            // No copy was seen in this removal pass, so the search resumes with a freshly loaded
            // head.
            if (ctx->GetU64(11) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(14) + 0x00000060));
                goto L_001a9de0;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(9) + 0x00000064));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            // The jump is always taken, so the decremented tail is written and a new full search
            // begins at L_001a9ddc.
            int _delay_cond_444 = 1;
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(9) + 0x00000064, ctx->GetU32(2));
            if (_delay_cond_444 != 0)
            {
                goto L_001a9ddc;
            }
            L_001a9e70:
            int _delay_cond_445 = 1;
            ctx->SetS32(2, 1);
            if (_delay_cond_445 != 0)
            {
                goto L_001a9e2c;
            }
        }
        // Shared exit, reached directly for a zero argument or when a search finds no remaining
        // copy.
        L_001a9f7c:
        // 0x001a9f7c: addiu $sp, $sp, 0x10
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // 0x001a9f80: jr $ra
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Checks whether the argument is the head entry of the first ring buffer. It returns 0 in $v0
    /// when the argument is zero or the head holds another value, and 1 otherwise, including for an
    /// empty buffer.
    /// </summary>
    public static void sub_001A9F08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001A9F08, ctx, ram)) return;
        // 0x001a9f08: addiu $sp, $sp, -0x10
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // $t0 keeps a copy of the argument for the head comparison, because $a0 is about to hold
        // the head index.
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        // 0x001a9f0c: sw $a0, 0x0($sp)
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 0x00000000, ctx->GetU32(4));
        bool argIsZero = ctx->GetU64(8) == ctx->GetU64(0);
        // $v0 = 0 is the result returned for a zero argument.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!argIsZero)
        {
            ctx->SetS32(2, unchecked((int)0x00510000u));
            ctx->SetS32(6, ctx->GetS32(2) + 248);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + 0x00000064));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + 0x00000060));
            // This is an equality test, not an ordering test: head == tail is the empty case and
            // goes straight to returning 1.
            bool notEmpty = !(ctx->GetU64(7) == ctx->GetU64(4));
            ctx->SetS32(2, 24);
            if (notEmpty)
            {
                goto L_001a9f44;
            }
            // L_001a9f38 sets the result to 1 and exits; it is reached for an empty buffer and
            // after the clearing step below.
            L_001a9f38:
            int _delay_cond_1 = 1;
            ctx->SetS32(2, 1);
            if (_delay_cond_1 != 0)
            {
                goto L_001aa058;
            }
            // L_001a9f70 is reached when the search of the remaining entries finds another copy,
            // and setting $v0 to 1 there skips the clearing step.
            L_001a9f70:
            int _delay_cond_2 = 1;
            ctx->SetS32(2, 1);
            if (_delay_cond_2 != 0)
            {
                goto L_001a9ff4;
            }
            // head % 24 selects the oldest live slot.
            L_001a9f44:
            {uint _n = ctx->GetU32(4); uint _d = ctx->GetU32(2); if (_d == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)_n; } else { ctx->LO = (ulong)(int)(_n / _d); ctx->HI = (ulong)(int)(_n % _d); }};
            if (ctx->GetU64(2) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7); }
            ctx->SetU64(3, ctx->HI);
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(6));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + 0x00000000));
            // If the oldest entry is not the argument, the function returns 0 and leaves the
            // buffer unchanged.
            bool headMismatch = !(ctx->GetU64(5) == ctx->GetU64(8));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (headMismatch)
            {
                goto L_001aa058;
            }
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(7) ? 1 : 0));
            bool atEnd = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 24);
            // The head is popped only while head < tail, and head + 1 is stored unwrapped at
            // +0x60; with head 24 and tail 26, slot 0 is checked and head becomes 25.
            if (!atEnd)
            {
                ctx->SetS32(3, ctx->GetS32(4) + 1);
                if (ctx->GetU64(2) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7); }
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(29) + 0x00000000, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetS32(6) + 0x00000060, ctx->GetU32(3));
            }
            // After the pop, the remaining live entries are searched for another copy of the
            // argument using the same modulo-24 walk.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + 0x00000060));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(6) + 0x00000064));
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(3) ? 1 : 0));
            bool noEntries = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noEntries)
            {
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 0x00000000));
                ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(5, 24);
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                {uint _n = ctx->GetU32(4); uint _d = ctx->GetU32(5); if (_d == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)_n; } else { ctx->LO = (ulong)(int)(_n / _d); ctx->HI = (ulong)(int)(_n % _d); }};
                while (true)
                {
                    if (ctx->GetU64(5) == ctx->GetU64(9)) { RuntimeDispatcher.Break(ctx, ram, 7); }
                    ctx->SetU64(2, ctx->HI);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + 0x00000000));
                    bool found = ctx->GetU64(3) == ctx->GetU64(8);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    if (found)
                    {
                        goto L_001a9f70;
                    }
                    ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(7) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    {uint _n = ctx->GetU32(4); uint _d = ctx->GetU32(5); if (_d == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)_n; } else { ctx->LO = (ulong)(int)(_n / _d); ctx->HI = (ulong)(int)(_n % _d); }};
                }
                // No remaining slot holds the argument.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            L_001a9ff4:
            bool hasResult = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (!hasResult)
            {
                // In that case the argument is used as an address: the word at argument + 0x5E8 is
                // set to $zero's value, and the jump then returns 1.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetS32(29) + 0x00000000));
                int _delay_cond_3 = 1;
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + 0x000005E8, ctx->GetU32(0));
                if (_delay_cond_3 != 0)
                {
                    goto L_001a9f38;
                }
            }
        }
        // Shared exit, where $v0 holds the 0 or 1 set on the path taken.
        L_001aa058:
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Releases 16 bytes of stack and continues straight into sub_001AA008 as a tail call.
    /// </summary>
    public static void sub_001AA000(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001AA000, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        // Nothing runs after the call; this method returns as soon as sub_001AA008 does.
        sub_001AA008(ctx, ram); return;
    }
}
