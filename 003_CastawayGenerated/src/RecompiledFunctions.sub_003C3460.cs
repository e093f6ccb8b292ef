/*
 * Trims a doubly linked list of entries kept inside the object passed in register 4, and register
 * 5 picks the rule. Mode 0 removes every entry. Modes 1 and 2 remove entries from the head while
 * the count at +1456 or the total at +1460 is above register 6. Mode 3 removes entries while a
 * per-entry word is above a threshold built from register 6 and two helper calls. Each removal
 * gets a value from sub_003C2C58, unlinks the entry, updates count and total, and hands the entry
 * to sub_003D8B60. The body is bracketed by raising and lowering the word at +1416 and, when the
 * word at +1340 is nonzero, by sub_003D8428 and sub_003D8510 on that word.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled MIPS → C# functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>  0x3C3460  </summary>
    public static unsafe void sub_003C3460(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this address itself it returns true, and the whole body is
        // skipped, frame setup included.
        if (RuntimeDispatcher.CheckEntry(0x003C3460u, ctx, ram)) { return; }
        // Opens a 128-byte frame: registers 16–21 are saved as full 128-bit values at +32..+112
        // and the return address at +16, and all are reloaded before the frame is popped at the
        // end.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(17));
        // Arguments move into saved registers so they survive the calls: register 16 holds the
        // mode from register 5, register 17 the object from register 4, register 18 the limit from
        // register 6.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        // The word at object+1340 is kept at sp+0, so the closing call at L0 uses the same value
        // even if the field changes in between; zero skips both bracket calls.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1340U));
        bool b00 = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        if (!b00)
        {
            // Before each call, register 31 is loaded with the address just past the call,
            // matching the return address this function's own epilogue hands to OnReturn.
            ctx->SetU64(31, 3945632UL);
            sub_003D8428(ctx, ram);
        }
        // The counter at +1416 is raised before any list work and lowered at L0 on every path past
        // the entry check.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1416U));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        bool b01 = !(ctx->GetU64(16) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1416U, ctx->GetU32(2));
        if (!b01)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1452U));
            ctx->SetS32(19, ctx->GetS32(17) + 1440);
            // The list is empty when the word at +1452 points back at the sentinel at object+1440.
            // Register 19 keeps that sentinel address for every end-of-list test.
            if (ctx->GetU64(2) == ctx->GetU64(19))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1416U));
                goto L0;
            }
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1452U));
            while (true)
            {
                // This removal step is repeated in every mode. sub_003C2C58 gets the object and
                // entry+8, and its result in register 2 is later subtracted from the total at
                // +1460.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3945684UL);
                ctx->SetS32(5, ctx->GetS32(16) + 8);
                sub_003C2C58(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12U));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // Unlinks the entry: the neighbour named by its +8 word takes the entry's +12 word
                // at its own +12, and the neighbour named by +12 takes the entry's +8 word at its
                // own +8.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12U, ctx->GetU32(3));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12U));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8U, ctx->GetU32(3));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1456U));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1460U));
                // The count drops by one and the total by the value from sub_003C2C58: count 4 and
                // total 100 with a value of 30 become 3 and 70.
                ctx->SetS32(6, ctx->GetS32(6) + -1);
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1456U, ctx->GetU32(6));
                ctx->SetU64(31, 3945744UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1460U, ctx->GetU32(3));
                // sub_003D8B60 receives the object and the unlinked entry itself in register 5,
                // not entry+8.
                sub_003D8B60(ctx, ram);
                // The head is read again after each removal instead of following the removed
                // entry's links, so every pass works on the current first entry until the sentinel
                // is reached.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1452U));
                if (ctx->GetU64(2) == ctx->GetU64(19))
                {
                    break;
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1452U));
            }
            // The flag is always 1, so this path always jumps to L0 with the counter reloaded from
            // +1416 into register 2.
            int execFlag00 = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1416U));
            if (execFlag00 != 0)
            {
                goto L0;
            }
        }
        ctx->SetS32(2, 1);
        // Register 2 is set to 1, then 2, then 3 as the value each mode test compares against. A
        // mode outside 0–3 reaches the final else, which only reloads the counter.
        bool b10 = !(ctx->GetU64(16) == ctx->GetU64(2));
        ctx->SetS32(2, 2);
        if (!b10)
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1452U));
            ctx->SetS32(19, ctx->GetS32(17) + 1440);
            if (ctx->GetU64(16) == ctx->GetU64(19))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1416U));
                goto L0;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1456U));
            // Mode 1 removes while the count at +1456 is above the limit, compared unsigned. A
            // count of 5 with a limit of 3 removes two entries (5 > 3, 4 > 3, stops at 3); a count
            // already at or below the limit removes none.
            ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(2) ? 1UL : 0UL));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1416U));
                goto L0;
            }
            // Register 5 is given entry+8 before the first call and set again at the loop bottom
            // for the next head.
            ctx->SetS32(5, ctx->GetS32(16) + 8);
            bool loop00Continue;
            do
            {
                ctx->SetU64(31, 3945824UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003C2C58(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12U));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12U, ctx->GetU32(3));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12U));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8U, ctx->GetU32(3));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1456U));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1460U));
                ctx->SetS32(6, ctx->GetS32(6) + -1);
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1456U, ctx->GetU32(6));
                ctx->SetU64(31, 3945884UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1460U, ctx->GetU32(3));
                sub_003D8B60(ctx, ram);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1452U));
                if (ctx->GetU64(16) == ctx->GetU64(19))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1416U));
                    goto L0;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1456U));
                ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(2) ? 1UL : 0UL));
                loop00Continue = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 8);
            } while (loop00Continue);
            int execFlag01 = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1416U));
            if (execFlag01 != 0)
            {
                goto L0;
            }
        }
        bool b11 = !(ctx->GetU64(16) == ctx->GetU64(2));
        ctx->SetS32(2, 3);
        if (!b11)
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1452U));
            ctx->SetS32(19, ctx->GetS32(17) + 1440);
            if (ctx->GetU64(16) == ctx->GetU64(19))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1416U));
                goto L0;
            }
            // Mode 2 runs the same loop but tests the total at +1460 against the limit, so entries
            // go until the total is no more than the limit or the list is empty.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1460U));
            ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(2) ? 1UL : 0UL));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1416U));
                goto L0;
            }
            ctx->SetS32(5, ctx->GetS32(16) + 8);
            bool loop01Continue;
            do
            {
                ctx->SetU64(31, 3945976UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003C2C58(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12U));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12U, ctx->GetU32(3));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12U));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8U, ctx->GetU32(3));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1456U));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1460U));
                ctx->SetS32(6, ctx->GetS32(6) + -1);
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1456U, ctx->GetU32(6));
                ctx->SetU64(31, 3946036UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1460U, ctx->GetU32(3));
                sub_003D8B60(ctx, ram);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1452U));
                if (ctx->GetU64(16) == ctx->GetU64(19))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1416U));
                    goto L0;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1460U));
                ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(2) ? 1UL : 0UL));
                loop01Continue = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 8);
            } while (loop01Continue);
            int execFlag02 = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1416U));
            if (execFlag02 != 0)
            {
                goto L0;
            }
        }
        if (!(ctx->GetU64(16) == ctx->GetU64(2)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1416U));
        }
        else
        {
            ctx->SetU64(31, 3946088UL);
            ctx->SetS32(19, ctx->GetS32(17) + 1440);
            // Mode 3 builds a threshold: sub_0048A440's result is passed to sub_00356B98 with
            // 147456000 as the second argument, and that result, sign-extended from 32 bits, plus
            // the limit becomes register 21.
            sub_0048A440(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3946100UL);
            ctx->SetS32(5, 147456000);
            sub_00356B98(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(2) << 32);
            ctx->SetS64(2, ctx->GetS64(2) >> 32);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1452U));
            ctx->SetS32(21, ctx->GetS32(2) + ctx->GetS32(18));
            // If the 32-bit sum wraps below the helper's result, the threshold becomes 0. For
            // example, 0xFFFFFF00 plus 0x200 gives 0x100, which is below, so register 21 is
            // cleared; 1000 plus 50 gives 1050 and is kept.
            ctx->SetU64(2, (ulong)(ctx->GetU64(21) < ctx->GetU64(2) ? 1UL : 0UL));
            bool b20 = ctx->GetU64(3) == ctx->GetU64(19);
            if (!(ctx->GetU64(2) == 0UL))
            {
                ctx->SetU64(21, ctx->GetU64(0));
            }
            if (!b20)
            {
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1452U));
                while (true)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(18) + 8);
                    ctx->SetU64(31, 3946152UL);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003C2C58(ctx, ram);
                    // The value from sub_003C2C58 is kept in register 20 because register 2 is
                    // reused by the next call. It is subtracted from the total only if the entry
                    // is actually removed, though it is computed for the entry that ends the loop
                    // as well.
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // The word at sp+4 is zeroed first. sub_00463750 is then called with sp+4,
                    // entry+8 and 4, and the word at sp+4 afterwards is tested against the
                    // threshold.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(0));
                    ctx->SetS32(4, ctx->GetS32(29) + 4);
                    ctx->SetU64(31, 3946176UL);
                    ctx->SetS32(6, 4);
                    sub_00463750(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
                    // Removal goes on only while the threshold is below that word (unsigned). The
                    // first entry whose word is at or under the threshold ends the loop and stays
                    // in the list.
                    ctx->SetU64(3, (ulong)(ctx->GetU64(21) < ctx->GetU64(3) ? 1UL : 0UL));
                    bool b21 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    if (b21)
                    {
                        break;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12U));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12U, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12U));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8U, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1456U));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1460U));
                    ctx->SetS32(3, ctx->GetS32(3) + -1);
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1456U, ctx->GetU32(3));
                    ctx->SetU64(31, 3946248UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1460U, ctx->GetU32(2));
                    sub_003D8B60(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1452U));
                    if (ctx->GetU64(2) == ctx->GetU64(19))
                    {
                        break;
                    }
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1452U));
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1416U));
        }
        L0:;
        // At this shared exit, register 2 holds the counter just reloaded from +1416, so the
        // decrement applies to its value after the callees ran.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        bool b30 = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1416U, ctx->GetU32(2));
        // The closing bracket call uses the same saved +1340 word and is skipped when that word
        // was zero.
        if (!b30)
        {
            ctx->SetU64(31, 3946288UL);
            sub_003D8510(ctx, ram);
        }
        // Saved registers and the return address are reloaded from the slots filled at entry
        // before the 128-byte frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // Control goes back through the dispatcher using the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
