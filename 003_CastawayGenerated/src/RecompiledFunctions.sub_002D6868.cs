/*
 * Runs one step of a state machine for an object whose pointer arrives in register 4 and stays in
 * register 17 for the whole call. The entry method builds an 80-byte stack frame, saves registers
 * 16, 17, 18 and 31, then runs the body. A true result from the body lets the shared epilogue
 * restore those registers and return through the dispatcher; a false result means an indirect jump
 * has already handed control away. The body checks several object words and one global, counts
 * down a float timer at +368, and then indexes a 23-entry address table with the state word at
 * +308. The matched handler calls a helper and/or rewrites the state (+308), a pending flag (+312)
 * or related fields.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002D6868(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports that it handled this entry address itself, no frame is built
        // and nothing runs here.
        if (RuntimeDispatcher.CheckEntry(0x2D6868u, ctx, ram)) return;
        // Register 29 is the stack pointer; the 80-byte frame holds spills at +32, +48 and +64,
        // the return register at +16, and scratch words at +0 and +4 that the helper calls below
        // write through.
        ctx->SetS32(29, ctx->GetS32(29) + (-80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // Adding register 0 (always zero) copies the object pointer from register 4 into register
        // 17, so it outlives every helper call that reuses register 4 as its first argument.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Register 16 is saved here but restored inside the body: every path that returns true
        // reloads it from +64 first.
        if (!sub_002D6868_Body(ctx, ram)) return;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // Control leaves through the dispatcher, using the return address restored from +16 rather
        // than a plain C# return.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Returns false when control was handed to the runtime dispatcher and no epilogue must run.
    private static unsafe bool sub_002D6868_Body(CpuContext* ctx, byte* ram)
    {
        // A nonzero word at +288 ends the step at once with no further change.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288u));
        bool busy = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        if (busy) return true;

        // The global is a pointer read from a fixed address; the step goes on only when that
        // pointer's word at +332 is 0 or 3.
        ctx->SetS32(3, 0x510000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20252u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 332u));
        bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isNull)
        {
            // XOR with 3 gives zero only for the value 3; the unsigned test 0 < r2 then marks
            // every other value as skip. Example: 3 gives 0, so it continues; 5 gives 6, so r4 = 1
            // and the step stops.
            ctx->SetU64(2, ctx->GetU64(2) ^ 3UL);
            ctx->SetU64(4, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
        }
        bool skip = ctx->GetU64(4) != ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        if (skip) return true;

        // State 3 is handled completely here: the flag at +312 is cleared, the state becomes 4,
        // and sub_002D7E60 runs with the object before returning.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 308u));
        ctx->SetS32(2, 3);
        bool notThree = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(2, 4);
        if (!notThree)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 308u, ctx->GetU32(2));
            ctx->SetU64(31, 2975952UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_002D7E60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            return true;
        }

        // A nonzero state only reloads the same word; all the timer work below runs just for state
        // 0.
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 308u));
        }
        else
        {
            // The comparison is 0 < timer, so a timer of zero or less (or one loaded as 0.0 from
            // register 0) skips the countdown.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 368u));
            ctx->SetFpuBits(2, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
            bool pending = ctx->Cop1Condition;
            ctx->SetS32(2, 0x4A0000);
            if (pending)
            {
                // Adding 4294966724u wraps in 32-bit arithmetic, so this reads 572 bytes below
                // 0x4A0000; that float is the amount taken from the timer.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
                ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
                bool expired = ctx->Cop1Condition;
                // The decremented timer is stored whether or not it has run out. Example: 0.5
                // minus 0.2 stores 0.3 and is not expired; 0.1 minus 0.2 stores -0.1 and is
                // expired.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 368u, ctx->GetFpuBits(0));
                if (expired)
                {
                    // When the timer expires, bit value 8 of the flags at +320 picks the path. If
                    // it is clear, state and pending flag both become 1. If it is set,
                    // sub_0034F260 is asked first.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320u));
                    ctx->SetU64(2, ctx->GetU64(2) & 8UL);
                    bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(16, 1);
                    if (!flagClear)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 300u));
                        // The stack word at +0 is preset to 1 and its address is passed in
                        // register 5, so sub_0034F260 reports its answer by overwriting it.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
                        ctx->SetU64(31, 2976052UL);
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_0034F260(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        // A nonzero answer moves the object to state 1 with the flag pending. Zero
                        // calls sub_002BB5E0 on the sub-object at +136, clears the flag and writes
                        // 5 to +288, which makes the next step stop at the first check.
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312u, ctx->GetU32(16));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 308u, ctx->GetU32(16));
                        }
                        else
                        {
                            ctx->SetU64(31, 2976072UL);
                            ctx->SetS32(4, ctx->GetS32(17) + 136);
                            sub_002BB5E0(ctx, ram);
                            ctx->SetS32(2, 5);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312u, ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 288u, ctx->GetU32(2));
                        }
                    }
                    else
                    {
                        ctx->SetS32(2, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 308u, ctx->GetU32(2));
                    }
                }
            }
            // Both branches leave the current state in register 3 for the tests below.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 308u));
        }

        ctx->SetS32(2, 4);
        // In state 4 the pending flag alone decides whether the table dispatch runs.
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 312u));
        }
        else
        {
            // This chain sets known for states 0, 17, 14, 3, 21, 19, 15, 20, 16 and 13, in that
            // order. Each test compares against the constant loaded on the line before it, and
            // those states skip the global check below.
            bool known = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 17);
            if (!known) { known = ctx->GetU64(3) == ctx->GetU64(2); ctx->SetS32(2, 14); }
            if (!known) { known = ctx->GetU64(3) == ctx->GetU64(2); ctx->SetS32(2, 3); }
            if (!known) { known = ctx->GetU64(3) == ctx->GetU64(2); ctx->SetS32(2, 21); }
            if (!known) { known = ctx->GetU64(3) == ctx->GetU64(2); ctx->SetS32(2, 19); }
            if (!known) { known = ctx->GetU64(3) == ctx->GetU64(2); ctx->SetS32(2, 15); }
            if (!known) { known = ctx->GetU64(3) == ctx->GetU64(2); ctx->SetS32(2, 20); }
            if (!known) { known = ctx->GetU64(3) == ctx->GetU64(2); ctx->SetS32(2, 16); }
            if (!known) { known = ctx->GetU64(3) == ctx->GetU64(2); ctx->SetS32(2, 13); }
            if (!known) { known = ctx->GetU64(3) == ctx->GetU64(2); ctx->SetS32(2, 0x4A0000); }
            if (!known)
            {
                // As above, the large constant wraps the address to 528 bytes below 0x4A0000. The
                // check below runs only when that word is zero.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966768u));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 300u));
                    ctx->SetS32(16, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(16));
                    ctx->SetU64(31, 2976236UL);
                    // The OR gives sp+4 when bit 2 of the stack pointer is clear; the stack word
                    // at +4, preset to 1, receives the answer from sub_0034F260.
                    ctx->SetU64(5, ctx->GetU64(29) | 4UL);
                    sub_0034F260(ctx, ram);
                    // The helper's return value is moved to register 4 so that register 2 can be
                    // reused for the state test.
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 308u));
                    ctx->SetS32(2, 18);
                    bool notEighteen = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetS32(2, 1);
                    bool cleared = false;
                    // In state 18 a zero answer at sp+4 writes 1 to +348 and bypasses the reset
                    // below. A nonzero answer also never triggers it, because the reset needs that
                    // same word to be zero.
                    if (!notEighteen)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        bool granted = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, 1);
                        if (!granted)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 348u, ctx->GetU32(16));
                            cleared = true;
                        }
                    }
                    // For states other than 18, a helper result of 1 plus a zero answer resets the
                    // sub-object at +136 and moves to state 3, skipping the table dispatch
                    // entirely.
                    if (!cleared && ctx->GetU64(4) == ctx->GetU64(2))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 2976304UL);
                            ctx->SetS32(4, ctx->GetS32(17) + 136);
                            sub_002BB5E0(ctx, ram);
                            ctx->SetS32(2, 3);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 308u, ctx->GetU32(2));
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                            return true;
                        }
                    }
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 312u));
        }

        // Without a pending flag at +312 the step ends here.
        bool idle = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        if (idle) return true;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 308u));
        // The unsigned comparison also rejects negative states, since they appear as huge values.
        ctx->SetU64(2, ctx->GetU64(3) < 23UL ? 1UL : 0UL);
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        // The flag is consumed before the range test, so an out-of-range state still loses its
        // pending flag.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312u, ctx->GetU32(0));
        if (outOfRange) return true;

        // Table entries are 4 bytes at 0x4D0000 + 8112 + state * 4. Example: state 5 reads the
        // word 20 bytes into the table.
        ctx->SetS32(2, 0x4D0000);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + 8112);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        uint target = ctx->GetU32(4);
        // Each case label is a code address that can come from the table. Cases whose only step is
        // a helper call pass the object in register 4.
        switch (target)
        {
            case 0x2D6A74u:
                ctx->SetU64(31, 2976380UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002D6F58(ctx, ram);
                break;
            // These two cases write 2 or 9 into +288, which makes the first check in the next step
            // stop early.
            case 0x2D6A84u:
                ctx->SetS32(2, 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 288u, ctx->GetU32(2));
                break;
            case 0x2D6A90u:
                ctx->SetS32(2, 9);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 288u, ctx->GetU32(2));
                break;
            case 0x2D6A9Cu:
                ctx->SetU64(31, 2976420UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002D6C88(ctx, ram);
                // A nonzero result from sub_002D6C88 picks the next state. It is 17 only when both
                // +340 and +344 are nonzero, and 2 otherwise. The flag is then set pending.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 340u));
                    bool none = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 2);
                    if (!none)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 344u));
                        bool set = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, 17);
                        if (!set)
                        {
                            ctx->SetS32(2, 2);
                        }
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 308u, ctx->GetU32(2));
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312u, ctx->GetU32(2));
                }
                break;
            case 0x2D6AD8u:
                ctx->SetU64(31, 2976480UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002D72D0(ctx, ram);
                break;
            case 0x2D6AE8u:
                ctx->SetU64(31, 2976496UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002D73D8(ctx, ram);
                break;
            case 0x2D6AF8u:
                ctx->SetU64(31, 2976512UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002E73E8(ctx, ram);
                break;
            case 0x2D6B08u:
                ctx->SetU64(31, 2976528UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002D76B8(ctx, ram);
                break;
            case 0x2D6B18u:
                ctx->SetU64(31, 2976544UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002D75D8(ctx, ram);
                break;
            case 0x2D6B28u:
                // Word +344 is cleared before sub_0034F4C8 is called with the handle at +300, and
                // +340 is set to 1 after it.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 300u));
                ctx->SetS32(18, 1);
                ctx->SetU64(31, 2976568UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 344u, ctx->GetU32(0));
                sub_0034F4C8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 340u, ctx->GetU32(18));
                // The result is kept in register 16 because the sub_002BB5E0 call that follows
                // overwrites register 2.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 2976584UL);
                ctx->SetS32(4, ctx->GetS32(17) + 136);
                sub_002BB5E0(ctx, ram);
                bool mismatch = ctx->GetU64(16) != ctx->GetU64(18);
                ctx->SetS32(2, 13);
                // A result of 1 gives state 16 and sets +344 back to 1. Any other result gives
                // state 13. Both set the flag pending.
                if (!mismatch)
                {
                    ctx->SetS32(2, 16);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312u, ctx->GetU32(18));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 308u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 344u, ctx->GetU32(18));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312u, ctx->GetU32(18));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 308u, ctx->GetU32(2));
                }
                break;
            case 0x2D6B70u:
                ctx->SetU64(31, 2976632UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002D74D8(ctx, ram);
                break;
            case 0x2D6B80u:
                ctx->SetU64(31, 2976648UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002D7D40(ctx, ram);
                break;
            case 0x2D6B90u:
                ctx->SetU64(31, 2976664UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002D7AF8(ctx, ram);
                break;
            // Bit value 2 of +320 decides between resetting the sub-object (writing 1 to +288) and
            // the other path.
            case 0x2D6BA0u:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320u));
                ctx->SetU64(2, ctx->GetU64(2) & 2UL);
                bool bitClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, 0x510000);
                if (!bitClear)
                {
                    ctx->SetU64(31, 2976696UL);
                    ctx->SetS32(4, ctx->GetS32(17) + 136);
                    sub_002BB5E0(ctx, ram);
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 288u, ctx->GetU32(2));
                }
                else
                {
                    // This path calls sub_003499F8 with 0x510000 + 19376 and 1, then sub_002D7C38
                    // with the object, and finally zeroes the sub-state at +316 and the word at
                    // +348.
                    ctx->SetS32(5, 1);
                    ctx->SetU64(31, 2976720UL);
                    ctx->SetS32(4, ctx->GetS32(4) + 19376);
                    sub_003499F8(ctx, ram);
                    ctx->SetU64(31, 2976728UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002D7C38(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 316u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 348u, ctx->GetU32(0));
                }
                break;
            case 0x2D6BE4u:
                // The sub-state at +316 indexes a second table of 12 entries at 0x4D0000 + 8208.
                // Values of 12 or more end the step normally.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 316u));
                ctx->SetU64(2, ctx->GetU64(3) < 12UL ? 1UL : 0UL);
                bool subOutOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 0x4D0000);
                if (subOutOfRange) break;
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 8208);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint subTarget = ctx->GetU32(4);
                // Any address outside these three leaves through the dispatcher, so the epilogue
                // is skipped.
                if (subTarget != 0x2D6C0Cu && subTarget != 0x2D6C54u && subTarget != 0x2D6C6Cu)
                {
                    RuntimeDispatcher.JumpIndirect(subTarget, ctx, ram);
                    return false;
                }
                if (subTarget == 0x2D6C0Cu)
                {
                    ctx->SetS32(2, 1);
                    ctx->SetS32(3, 0x4A0000);
                    // The word read here points to an object. From its first word, the signed
                    // halfword at +40 is added to the object pointer to form register 4, and the
                    // word at +44 is the function that gets called.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1656u));
                    ctx->SetS32(5, 0x580000);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 312u, ctx->GetU32(2));
                    ctx->SetS32(5, ctx->GetS32(5) + (-19736));
                    ctx->SetS32(16, ctx->GetS32(17) + 360);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
                    uint callee = ctx->GetU32(3);
                    ctx->SetU64(31, 2976828UL);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callee, ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 2976840UL);
                    // The float result in register 0 of the FPU is stored at +364, 4 bytes past
                    // the address at object + 360 held in register 16.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetFpuBits(0));
                    sub_002D7F50(ctx, ram);
                    ctx->SetS32(3, 3);
                    // The result of sub_002D7F50 goes to +328 and the sub-state becomes 3. This
                    // path then falls into the next block, so sub_002D7F50 runs twice.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 328u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 316u, ctx->GetU32(3));
                }
                // Address 0x2D6C54 runs only this single call, and 0x2D6C6C does nothing here.
                if (subTarget != 0x2D6C6Cu)
                {
                    ctx->SetU64(31, 2976860UL);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_002D7F50(ctx, ram);
                }
                break;
            case 0x2D6C64u:
                ctx->SetU64(31, 2976876UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002E74A0(ctx, ram);
                break;
            case 0x2D6C6Cu:
                break;
            // An unmatched table entry is entered through the dispatcher, and the false result
            // makes the caller skip its epilogue.
            default:
                RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                return false;
        }
        // Register 16 is restored here for every handler that finished normally, so the caller's
        // epilogue leaves it out.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        return true;
    }
}
