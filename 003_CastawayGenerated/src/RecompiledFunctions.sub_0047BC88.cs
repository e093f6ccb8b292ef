/*
 * Walks a list of scheduled entries kept sorted by a due value, and decides each one's fate from
 * the value its callback returns. The list is driven by a count built from the 32-bit words at
 * 0x10000800 and 0x10000810 plus a 64-bit overflow count stored at 0x4A0000+19720. When bit 1024
 * of the word at 0x10000810 is set, entries at the head whose due value has been reached are
 * unlinked and their callbacks are called. A callback result of 0 leaves the entry unlinked, -1
 * frees it, and anything else reschedules it and reinserts it in order. Afterwards the next
 * deadline is written to 0x10000820 from the new head, treating closely spaced entries as one run.
 * The function then sets a Cop0 bit and returns 0.
 */
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 6 holds an argument that is kept in register 23 and passed to every callback as
        /// register 8.
        /// </summary>
        public static unsafe void sub_0047BC88(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports true for this entry address, the function returns before
            // reserving its frame or touching any register.
            if (RuntimeDispatcher.CheckEntry(0x0047BC88u, ctx, ram)) return;
            // Reserves 160 bytes; each saved register gets a 64-bit slot at a multiple of 16, and
            // the same offsets are read back before the frame is released at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            ctx->SetS32(3, 268435456);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(23));
            // Register 3 becomes 268435456 | 2064, which is 0x10000810; the word there gates the
            // scan and is rewritten later.
            ctx->SetU64(3, ctx->GetU64(3) | 2064UL);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144, ctx->GetU64(31));
            ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128, ctx->GetU64(30));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(22));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(20));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(16));
            // Only bit 1024 of that word is kept; when it is clear the scan is skipped and control
            // goes straight to the deadline step with -1 for base+28.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
            ctx->SetU64(2, ctx->GetU64(2) & 1024UL);
            bool skipScan = ctx->GetU64(2) == ctx->GetU64(0);
            // 4849664 is 0x4A0000; adding 19720 gives the list state: a 64-bit overflow count at
            // +0, a count at +16 that drops when an entry is freed, the free-list head at +20, the
            // sorted active-list head at +24, and a word at +28 holding the running callback's
            // first argument, or -1 once the scan ends.
            ctx->SetS32(22, 4849664);
            if (!skipScan)
            {
                // Register 19 becomes 0x10000800 after the OR below; registers 20 and 21 are
                // further copies of 0x4A0000 used inside the loop.
                ctx->SetS32(19, 268435456);
                ctx->SetS32(2, ctx->GetS32(22) + 19720);
                ctx->SetU64(21, ctx->GetU64(22) + ctx->GetU64(0));
                // Register 16 walks the active list from the head; an entry has next at +0, prev
                // at +4, words at +8 and +12, 64-bit values at +16, +24 and +32, a callback at
                // +40, a register 28 value at +44 and a fourth argument at +48.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
                ctx->SetU64(20, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(19, ctx->GetU64(19) | 2048UL);
                ctx->SetS32(30, 14745);
                goto looptop_411;
            // Reached only for an entry whose due value is not above the current count, so the
            // first step unlinks it.
            looptop_370:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                bool noPrevious = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
                if (!noPrevious)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(18));
                    goto beqz_376;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 24, ctx->GetU32(18));
            beqz_376:
                if (ctx->GetU64(18) != ctx->GetU64(0))
                {
                    // The successor, if any, takes the entry's old predecessor; register 18 keeps
                    // that successor so the walk resumes there even if the entry is relinked
                    // elsewhere.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(2));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                // The entry address times 16, ORed with its +8 word, is the callback's first
                // argument and is also stored at base+28 for the duration of the call.
                ctx->SetS32(7, (int)(ctx->GetU32(16) << 4));
                ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(16) + 24));
                ctx->SetS32(17, ctx->GetS32(21) + 19720);
                ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(16) + 16));
                ctx->SetU64(2, ctx->GetU64(7) | ctx->GetU64(2));
                // Register 4 still holds the current count from the due check, so the third
                // argument is count + [+24] − [+16]; for count 1000, [+24] 5 and [+16] 20 it is
                // 985.
                ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28, ctx->GetU32(2));
                ctx->SetU64(6, ctx->GetU64(6) - ctx->GetU64(3));
                // The prev link is cleared before the call; on a zero result nothing rewrites it.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
                // Register 28 is loaded from the entry's +44 word so the callback runs with it.
                ctx->SetS32(28, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                ctx->SetU64(8, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
                ctx->SetU64(4, ctx->GetU64(7) | ctx->GetU64(4));
                // The second argument is the 64-bit +32 value; the callback at +40 then runs with
                // registers 4 to 8 set, and register 31 is set to 4701536 so control returns to
                // the next line.
                ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(16) + 32));
                { uint tgt = ctx->GetU32(2); ctx->SetU64(31, (ulong)(long)unchecked((int)4701536u)); ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
                // The result decides the entry's fate: 0 leaves it unlinked, -1 frees it, and any
                // other value reschedules it.
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                bool hasResult = ctx->GetU64(6) != ctx->GetU64(0);
                ctx->SetS32(2, -1);
                if (!hasResult)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                    // The mask 0xFFFFFFFD clears bit value 2 of +12; the entry stays out of both
                    // lists and the walk moves to the saved successor.
                    ctx->SetS32(2, -65536);
                    ctx->SetU64(2, ctx->GetU64(2) | 65533UL);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(3));
                    goto beqz_502;
                }
                bool keepEntry = ctx->GetU64(6) != ctx->GetU64(2);
                ctx->SetS32(2, 14744);
                if (!keepEntry)
                {
                    // On -1, +8 and +12 are cleared, the entry is pushed onto the free list at
                    // base+20, the count at base+16 is decremented, and the walk continues with
                    // the saved successor.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(3));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(2));
                    ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                    goto looptop_411;
                }
                // To reschedule, the interval (at least 14745) is added to +32, and the new due
                // value +32 + [+16] − [+24] is computed for reinsertion; for example, a +32 of
                // 50000 and a result of 100 give 64745.
                ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(16) + 32));
                ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(6)) ? 1UL : 0UL);
                ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(16) + 16));
                if (ctx->GetU64(2) == 0UL)
                {
                    ctx->SetU64(6, ctx->GetU64(30));
                }
                ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(16) + 24));
                ctx->SetU64(3, ctx->GetU64(3) + ctx->GetU64(6));
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(4));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                ctx->SetU64(7, ctx->GetU64(4) - ctx->GetU64(5));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU64(3));
                // The insertion walk starts with no predecessor in register 5 and register 6 at
                // the current head, which the callback may have changed.
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                goto looptop_486;
            // Advances one entry: register 5 becomes the predecessor and register 6 its successor.
            looptop_469:
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
            looptop_486:
                if (ctx->GetU64(6) == ctx->GetU64(0))
                {
                    // Reaching the end places the entry last, after register 5.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(5));
                }
                else
                {
                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 32));
                    ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 16));
                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 24));
                    ctx->SetU64(2, ctx->GetU64(2) + ctx->GetU64(3));
                    ctx->SetU64(2, ctx->GetU64(2) - ctx->GetU64(4));
                    // Entries are passed over while their due value is not greater than the new
                    // one, so equal due values keep arrival order.
                    ctx->SetU64(2, (ctx->GetU64(7) < ctx->GetU64(2)) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                        goto looptop_469;
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(5));
                }
                // The entry's next becomes register 6 and, if there is one, its prev points back;
                // then the predecessor's next, or the head at base+24, points to the entry.
                bool atTail = ctx->GetU64(6) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(6));
                if (!atTail)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(16));
                }
                bool atHead = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(21) + 19720);
                if (!atHead)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0, ctx->GetU32(16));
                    goto beqz_502;
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(16));
            // Resumes with the successor saved before the callback.
            beqz_502:
                ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
            looptop_411:
                bool listDone = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(20) + 19720);
                if (!listDone)
                {
                    // The entry's due value is [+32] + [+16] − [+24], in 64 bits.
                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(16) + 32));
                    ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(16) + 16));
                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(16) + 24));
                    ctx->SetU64(2, ctx->GetU64(2) + ctx->GetU64(3));
                    ctx->SetU64(2, ctx->GetU64(2) - ctx->GetU64(4));
                    // The count combines the low word at 0x10000800 with the 64-bit overflow count
                    // at base+0.
                    ctx->SetZ32(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16));
                    ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(20) + 19720));
                    // If bit 2048 of the 0x10000810 word is set, the low word is read again,
                    // base+0 is incremented and stored, and the word is written back with bit 1024
                    // cleared.
                    ctx->SetU64(9, ctx->GetU64(8) & 2048UL);
                    bool noOverflow = ctx->GetU64(9) == ctx->GetU64(0);
                    ctx->SetS32(9, 2);
                    if (!noOverflow)
                    {
                        ctx->SetZ32(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                        ctx->SetS32(9, -1025);
                        ctx->SetS64(10, ctx->GetS64(10) + 1L);
                        ctx->SetU64(8, ctx->GetU64(8) & ctx->GetU64(9));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(20) + 19720, ctx->GetU64(10));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 16, ctx->GetU32(8));
                        ctx->SetS32(9, 2);
                    }
                    // The word's low two bits pick a shift: 0 gives none, while 1, 2 and 3 give 4,
                    // 8 and 16. The count is (low | overflow << 16) << shift, so low 100, overflow
                    // 1 and bits 1 give 1050176.
                    ctx->SetU64(8, ctx->GetU64(8) & 3UL);
                    ctx->SetU64(10, ctx->GetU64(10) << 16);
                    if (ctx->GetU64(8) == 0UL)
                    {
                        ctx->SetU64(9, ctx->GetU64(0));
                    }
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(10));
                    ctx->SetU64(9, ctx->GetU64(9) << ((int)ctx->GetU32(8) & 63));
                    ctx->SetU64(4, ctx->GetU64(4) << ((int)ctx->GetU32(9) & 63));
                    // An entry is due when the count is not below its due value, compared
                    // unsigned; the first entry not yet due stops the scan, since the list is
                    // sorted.
                    ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL);
                    bool isDue = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(22) + 19720);
                    if (isDue)
                    {
                        goto looptop_370;
                    }
                    ctx->SetS32(4, -1);
                    goto beqz_570;
                }
            }
            // Both the skip path and an exhausted list arrive here with register 3 at the base and
            // register 4 at -1.
            ctx->SetS32(3, ctx->GetS32(22) + 19720);
            ctx->SetS32(4, -1);
        // After -1 is stored at base+28, the same count sequence runs again into register 11 for
        // the deadline step.
        beqz_570:
            ctx->SetS32(2, 268435456);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28, ctx->GetU32(4));
            ctx->SetU64(2, ctx->GetU64(2) | 2048UL);
            ctx->SetZ32(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(22) + 19720));
            ctx->SetU64(9, ctx->GetU64(8) & 2048UL);
            bool noCarry = ctx->GetU64(9) == ctx->GetU64(0);
            ctx->SetS32(9, 2);
            if (!noCarry)
            {
                ctx->SetZ32(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetS32(9, -1025);
                ctx->SetS64(10, ctx->GetS64(10) + 1L);
                ctx->SetU64(8, ctx->GetU64(8) & ctx->GetU64(9));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(22) + 19720, ctx->GetU64(10));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(8));
                ctx->SetS32(9, 2);
            }
            ctx->SetU64(8, ctx->GetU64(8) & 3UL);
            ctx->SetU64(10, ctx->GetU64(10) << 16);
            if (ctx->GetU64(8) == 0UL)
            {
                ctx->SetU64(9, ctx->GetU64(0));
            }
            ctx->SetU64(11, ctx->GetU64(11) | ctx->GetU64(10));
            ctx->SetU64(9, ctx->GetU64(9) << ((int)ctx->GetU32(8) & 63));
            ctx->SetU64(11, ctx->GetU64(11) << ((int)ctx->GetU32(9) & 63));
            // The -1 just stored reads back negative, which sends control into the block that
            // programs 0x10000820 from the list head.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            bool notPending = ctx->GetS64(4) >= 0L;
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24));
            if (!notPending)
            {
                ctx->SetS32(2, 268435456);
                ctx->SetU64(2, ctx->GetU64(2) | 2064UL);
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                if (ctx->GetU64(6) != ctx->GetU64(0))
                {
                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 32));
                }
                else
                {
                    // With an empty list, 0 goes to 0x10000820, and the 0x10000810 word is
                    // rewritten with bit 2048 cleared by the mask 0xFFFFF7FF.
                    ctx->SetS32(3, 268435456);
                    ctx->SetS32(2, -65536);
                    ctx->SetU64(3, ctx->GetU64(3) | 2080UL);
                    ctx->SetU64(2, ctx->GetU64(2) | 63487UL);
                    ctx->SetU64(2, ctx->GetU64(9) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(0));
                    ctx->SetS32(1, 268435456);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(1) + 2064, ctx->GetU32(2));
                    ctx->SetS32(2, 268435456);
                    goto beqz_604;
                }
                // Register 7 starts as the head's due value, and register 6 moves on to the second
                // entry.
                ctx->SetU64(3, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 16));
                ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 24));
                ctx->SetU64(2, ctx->GetU64(2) + ctx->GetU64(3));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                bool singleEntry = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetU64(7, ctx->GetU64(2) - ctx->GetU64(4));
                if (!singleEntry)
                {
                    ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 32));
                    // A following entry whose due value is below the current one plus 29491 joins
                    // the run and register 7 moves to it; the first gap of 29491 or more ends the
                    // run. Due values of 1000, 20000 and 60000 leave 20000.
                    ctx->SetS64(3, ctx->GetS64(7) + 29491L);
                    ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 16));
                    ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 24));
                    ctx->SetU64(2, ctx->GetU64(2) + ctx->GetU64(4));
                    ctx->SetU64(2, ctx->GetU64(2) - ctx->GetU64(5));
                    ctx->SetU64(3, (ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL);
                    bool farApart = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(8, ctx->GetU64(9) & 3UL);
                    if (!farApart)
                    {
                        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                    looptop_634:
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0));
                        bool lastEntry = ctx->GetU64(6) == ctx->GetU64(0);
                        ctx->SetS64(3, ctx->GetS64(7) + 29491L);
                        if (lastEntry)
                        {
                            goto andi_635;
                        }
                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 32));
                        ctx->SetU64(4, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 16));
                        ctx->SetU64(5, Ps2Memory.Read64(ctx, ram, ctx->GetU32(6) + 24));
                        ctx->SetU64(2, ctx->GetU64(2) + ctx->GetU64(4));
                        ctx->SetU64(2, ctx->GetU64(2) - ctx->GetU64(5));
                        ctx->SetU64(3, (ctx->GetU64(2) < ctx->GetU64(3)) ? 1UL : 0UL);
                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetU64(2, ctx->GetU64(7) - ctx->GetU64(11));
                            goto bnezl_640;
                        }
                        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                        goto looptop_634;
                    }
                }
                // Register 8 again holds the low two bits of the 0x10000810 word, which scale the
                // deadline.
                ctx->SetU64(8, ctx->GetU64(9) & 3UL);
            // Signed distance from the freshly read count to the chosen due value.
            andi_635:
                ctx->SetU64(2, ctx->GetU64(7) - ctx->GetU64(11));
            // A distance below 29491, including a negative one for an overdue entry, is replaced
            // by a short relative deadline.
            bnezl_640:
                ctx->SetU64(2, (ctx->GetS64(2) < 29491L) ? 1UL : 0UL);
                bool farEnough = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, 268435456);
                if (!farEnough)
                {
                    // 0x10000820 gets the current low word at 0x10000800 plus 29491 shifted right
                    // by four times the low bits (bits 1 give 1843), then 0x10000810 is rewritten
                    // with bit 2048 cleared.
                    ctx->SetS32(4, (int)ctx->GetU32(8) << 2);
                    ctx->SetU64(3, ctx->GetU64(3) | 2048UL);
                    ctx->SetS32(2, 29491);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                    ctx->SetU64(2, ctx->GetU64(2) >> ((int)ctx->GetU32(4) & 63));
                    ctx->SetU64(2, ctx->GetU64(2) << 32);
                    ctx->SetS64(2, ctx->GetS64(2) >> 32);
                    ctx->SetS32(4, 268435456);
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
                    ctx->SetS32(3, -65536);
                    ctx->SetU64(4, ctx->GetU64(4) | 2080UL);
                    ctx->SetS32(2, 268435456);
                    ctx->SetU64(3, ctx->GetU64(3) | 63487UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(5));
                    ctx->SetU64(3, ctx->GetU64(9) & ctx->GetU64(3));
                    ctx->SetU64(2, ctx->GetU64(2) | 2064UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(3));
                    ctx->SetS32(2, 268435456);
                    goto beqz_604;
                }
                // Otherwise 0x10000810 is rewritten with bit 2048 cleared, and the chosen due
                // value, shifted right by four times the low bits and sign-extended from 32 bits,
                // goes to 0x10000820.
                ctx->SetS32(3, -65536);
                ctx->SetS32(5, (int)ctx->GetU32(8) << 2);
                ctx->SetS32(4, 268435456);
                ctx->SetU64(3, ctx->GetU64(3) | 63487UL);
                ctx->SetU64(3, ctx->GetU64(9) & ctx->GetU64(3));
                ctx->SetU64(5, ctx->GetU64(7) >> ((int)ctx->GetU32(5) & 63));
                ctx->SetU64(4, ctx->GetU64(4) | 2064UL);
                ctx->SetS32(2, 268435456);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(3));
                ctx->SetU64(5, ctx->GetU64(5) << 32);
                ctx->SetS64(5, ctx->GetS64(5) >> 32);
                ctx->SetU64(2, ctx->GetU64(2) | 2080UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(5));
            }
            // Reached when the base+28 word reads non-negative, skipping the deadline update.
            ctx->SetS32(2, 268435456);
        // The count sequence runs a third time; if bit 2048 is now set, base+0 is incremented and
        // the word rewritten as before.
        beqz_604:
            ctx->SetU64(2, ctx->GetU64(2) | 2048UL);
            ctx->SetZ32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(22) + 19720));
            ctx->SetU64(9, ctx->GetU64(8) & 2048UL);
            bool noWrap = ctx->GetU64(9) == ctx->GetU64(0);
            ctx->SetS32(9, 2);
            if (!noWrap)
            {
                ctx->SetZ32(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetS32(9, -1025);
                ctx->SetS64(10, ctx->GetS64(10) + 1L);
                ctx->SetU64(8, ctx->GetU64(8) & ctx->GetU64(9));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(22) + 19720, ctx->GetU64(10));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(8));
                ctx->SetS32(9, 2);
            }
            ctx->SetU64(8, ctx->GetU64(8) & 3UL);
            ctx->SetU64(10, ctx->GetU64(10) << 16);
            if (ctx->GetU64(8) == 0UL)
            {
                ctx->SetU64(9, ctx->GetU64(0));
            }
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(10));
            ctx->SetU64(9, ctx->GetU64(9) << ((int)ctx->GetU32(8) & 63));
            ctx->SetU64(3, ctx->GetU64(3) << ((int)ctx->GetU32(9) & 63));
            // Sets bit 65536 in Cop0 register 12 before returning.
            ctx->Cop0[12] = ctx->Cop0[12] | 65536U;
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144));
            // Register 2 returns 0; the saved registers come back from their slots, the frame is
            // released, and control goes to the address in register 31.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
