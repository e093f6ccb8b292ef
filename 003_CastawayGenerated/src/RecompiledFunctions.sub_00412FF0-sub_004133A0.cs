/*
 * Seven routines that work on data in guest RAM through an emulated MIPS register file. By MIPS
 * convention slot 29 is the stack pointer, 31 the return address and 0 reads as zero; slot 2
 * carries results, slots 4 to 6 arguments, and slots 16 to 18 are saved registers. Four routines
 * probe a fixed table with sub_00413CA0 and then draw amounts from sub_00413C80 until a budget is
 * met; one of them then calls through a function pointer. The other three clear a 20-byte record,
 * forward to a follow-up call on a flag, binary-search an array of 8-byte key/value entries, or
 * replace a record's buffer with a larger one. Every routine begins with
 * RuntimeDispatcher.CheckEntry and ends with RuntimeDispatcher.OnReturn on slot 31, and each
 * nested call is preceded by writing slot 31.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS functions. Each function replicates the exact behavior of the
/// original PS2 game code using direct C# control flow instead of branch delay slots.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 1 in slot 2 when the first sub_00413CA0 probe of the table gives a nonzero result,
    /// else 0; nothing the loop does changes that result. Slot 5 carries the count whose triple
    /// bounds the loop.
    /// </summary>
    public static void sub_00412FF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4272112u, ctx, ram)) return;
        // Opens a 64-byte frame with slot 31 at offset 0 and vector registers 18, 17 and 16 at
        // offsets 16, 32 and 48; the epilogue reloads them from the same offsets before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5767168);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 21856);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // Slot 17 becomes 5767168 + 21856 + 84, the table address passed to every sub_00413CA0 and
        // sub_00413C80 call; it sits in a saved register so it survives those calls.
        ctx->SetS32(17, ctx->GetS32(2) + 84);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        // The count moves from slot 5 to saved slot 16 because slot 5 is reused as an argument
        // below.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4272156UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00413CA0(ctx, ram);
        if(!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // The limit in slot 18 is three times the count, computed as (n << 1) + n, so n = 4
            // gives 12; slot 16 is then reused as the running total, starting at 0.
            ctx->SetS32(2, (int)ctx->GetU32(16) << 1);
            ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            bool stopped;
            do
            {
                ctx->SetU64(31, 4272184UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00413CA0(ctx, ram);
                // The probe result is captured before slot 4 is reloaded with the table address;
                // only the nonzero branch uses slot 4, passing 3 in slot 5 to sub_00413C80 and
                // adding its result to the total.
                bool missing = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if(!missing)
                {
                    ctx->SetU64(31, 4272200UL);
                    ctx->SetS32(5, 3);
                    sub_00413C80(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                }
                else
                {
                    // When the probe finds nothing, the result is forced to 0; adding it leaves
                    // the total unchanged, and the stop test below becomes true.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                }
                // The loop repeats only while the last step added a nonzero amount and the total
                // is still below the limit (unsigned compare). With limit 12, steps returning 5, 5
                // and 5 stop after the third at a total of 15; a step returning 0 stops at once.
                stopped = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(18) ? 1UL : 0UL);
            } while(!stopped && !(ctx->GetU64(2) == ctx->GetU64(0)));
            // This is reached after every loop exit, so a successful first probe yields 1 even
            // when the budget was never reached.
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs the same probe loop as sub_00412FF0 against the table at 5832704 - 16576 + 84. On
    /// success it also makes one indirect call and returns 1; otherwise it returns 0.
    /// </summary>
    public static void sub_00413090(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4272272u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5832704);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + -16576);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(17, ctx->GetS32(2) + 84);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4272316UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00413CA0(ctx, ram);
        if(!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)ctx->GetU32(16) << 1);
            ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            bool stopped;
            do
            {
                ctx->SetU64(31, 4272344UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00413CA0(ctx, ram);
                bool missing = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if(!missing)
                {
                    ctx->SetU64(31, 4272360UL);
                    ctx->SetS32(5, 3);
                    sub_00413C80(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                }
                stopped = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(18) ? 1UL : 0UL);
            } while(!stopped && !(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Slot 2 is overwritten with 0x004A0000 on the next line, so the probe outcome has to be
        // captured here first.
        bool succeeded = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 0x004A0000);
        if(!succeeded)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // Reads an object pointer from 0x004A0000 + 1832. The object's first word points to a
            // table: the halfword at offset 64 is a signed offset added to the object pointer to
            // form slot 4, and the word at offset 68 is the call target.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68u));
            // The target is captured before the call. With the object at A and a halfword of -8,
            // the callee receives A - 8 in slot 4.
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 4272444UL);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // The indirect callee's result is discarded, and success is reported as 1.
            ctx->SetS32(2, 1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs the same probe-and-draw loop as sub_00412FF0 with the table at 5832704 - 23344 + 84. It
    /// returns 1 when the first probe is nonzero and 0 otherwise.
    /// </summary>
    public static void sub_00413158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4272472u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5832704);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + -23344);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(17, ctx->GetS32(2) + 84);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4272516UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00413CA0(ctx, ram);
        if(!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)ctx->GetU32(16) << 1);
            ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            bool stopped;
            do
            {
                ctx->SetU64(31, 4272544UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00413CA0(ctx, ram);
                bool missing = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if(!missing)
                {
                    ctx->SetU64(31, 4272560UL);
                    ctx->SetS32(5, 3);
                    sub_00413C80(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                }
                stopped = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(18) ? 1UL : 0UL);
            } while(!stopped && !(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Performs the same steps with the same table address as sub_00413158; only the values written
    /// to slot 31 before each call differ.
    /// </summary>
    public static void sub_004131F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4272632u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5832704);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + -23344);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(17, ctx->GetS32(2) + 84);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4272676UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00413CA0(ctx, ram);
        if(!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(2, (int)ctx->GetU32(16) << 1);
            ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(16));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            bool stopped;
            do
            {
                ctx->SetU64(31, 4272704UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00413CA0(ctx, ram);
                bool missing = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if(!missing)
                {
                    ctx->SetU64(31, 4272720UL);
                    ctx->SetS32(5, 3);
                    sub_00413C80(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2));
                }
                stopped = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(18) ? 1UL : 0UL);
            } while(!stopped && !(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(2, 1);
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears five 32-bit words (20 bytes) starting at the address in slot 4 and returns that same
    /// address in slot 2; slot 4 must point to writable guest RAM with that much room.
    /// </summary>
    public static void sub_00413298(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4272792u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes both arguments unchanged to sub_00413438, then calls sub_003C0480 on the first
    /// argument only when bit 0 of the second is set. Slot 2 keeps whatever the last callee left
    /// there.
    /// </summary>
    public static void sub_004132B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4272824u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4272852UL);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00413438(ctx, ram);
        // Tests the saved copy of the second argument, not anything sub_00413438 returned: 3 leads
        // to the sub_003C0480 call, 2 does not.
        ctx->SetU64(16, ctx->GetU64(16) & 1UL);
        bool flagClear = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        if(!flagClear)
        {
            ctx->SetU64(31, 4272872UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Binary search over 8-byte entries, each a key followed by a value; word 0 of the record in
    /// slot 4 points to the array and word 4 holds the entry count. Looks up the key in slot 5. On
    /// a hit it returns 1 and, when slot 6 is nonzero, stores the entry's value at that address;
    /// otherwise it returns 0. Keys must be sorted ascending under unsigned comparison.
    /// </summary>
    public static void sub_00413300(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4272896u, ctx, ram)) return;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // A count of zero or less skips the search. Low in slot 9 then stays 0, the later check 0
        // < count fails, and 0 is returned.
        bool empty = ctx->GetS64(8) <= 0;
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        bool exactMatch = false;
        if(!empty)
        {
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(8));
            bool again;
            do
            {
                // mid = (low + high) >> 1, and the entry address is array + mid * 8.
                ctx->SetS32(7, ctx->GetS32(2) >> 1);
                ctx->SetS32(3, (int)ctx->GetU32(7) << 3);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(10));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                bool notBelow = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(3) ? 1UL : 0UL);
                // A key below the target moves low to mid + 1. Otherwise high in slot 8 becomes
                // mid, which only matters when the key is above the target.
                if(!notBelow)
                {
                    ctx->SetS32(9, ctx->GetS32(7) + 1);
                }
                else
                {
                    bool notAbove = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(8, ctx->GetU64(7) + ctx->GetU64(0));
                    if(notAbove)
                    {
                        exactMatch = true;
                        break;
                    }
                }
                // Continues while low < high (signed) and precomputes low + high for the next
                // midpoint.
                ctx->SetU64(2, ctx->GetS64(9) < ctx->GetS64(8) ? 1UL : 0UL);
                again = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, ctx->GetS32(9) + ctx->GetS32(8));
            } while(again);
        }
        // A hit ends with mid as the index, a miss with low. For keys 10, 20, 30 and target 25:
        // mid 1 (20 < 25) sets low to 2, mid 2 (30 > 25) sets high to 2, and the loop ends with
        // index 2.
        if(exactMatch)
        {
            ctx->SetU64(3, ctx->GetU64(7) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(3, ctx->GetU64(9) + ctx->GetU64(0));
        }
        // Both the hit and the miss path share this tail: the index is checked against the count
        // and the key at that index is compared for equality. In the example, key 30 is not 25, so
        // 0 is returned.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL);
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 3);
        if(!outOfRange)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            if(ctx->GetU64(4) == ctx->GetU64(5))
            {
                if(!(ctx->GetU64(6) == ctx->GetU64(0)))
                {
                    // The value at entry offset 4 is written only when the caller supplied an
                    // output address in slot 6.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                }
                ctx->SetS32(2, 1);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// When the word at offset 8 of the record in slot 4 is below the count in slot 5 (signed), the
    /// buffer at word 0 is replaced by a new one of count * 8 bytes. When the count is not larger,
    /// or the new pointer is 0, the record is left unchanged.
    /// </summary>
    public static void sub_004133A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4273056u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(18) ? 1UL : 0UL);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        if(!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 4273108UL);
            // The sub_003BD250 result becomes the first argument to sub_003BFB58, with the byte
            // size in slot 5 and 0 in slot 6; a count of 6 requests 48 bytes.
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)ctx->GetU32(18) << 3);
            ctx->SetU64(31, 4273124UL);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            if(ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            }
            else
            {
                // Passes the new buffer, the old buffer from word 0 and the old offset-8 value * 8
                // to sub_00463750 while the record still holds the old pointer.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(31, 4273156UL);
                ctx->SetS32(6, (int)ctx->GetU32(6) << 3);
                sub_00463750(ctx, ram);
                ctx->SetU64(31, 4273164UL);
                // The old buffer goes to sub_003BFF60, along with a fresh sub_003BD250 result,
                // only after sub_00463750 has used it. The record is updated last, so it does not
                // point at the new buffer before these calls finish.
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(31, 4273176UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                // Offset 8 is set to the requested count, so a later call with the same or a
                // smaller count skips the replacement.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(18));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
