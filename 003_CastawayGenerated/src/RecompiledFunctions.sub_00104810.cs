/*
 * Recompiled MIPS routine that runs on emulated PS2 registers and RAM, taking an object in a0, a
 * second pointer in a1 and a number in a2. The word at a1+12 chooses one of two mirrored paths.
 * When it is zero, the routine calls helpers to fill stack temporaries and builds records from
 * sub_003C03B0(12) that it appends to a begin/end/limit triple at object+532. It then copies the
 * temporaries into object fields and may replace the child at object+1652 through calls made via a
 * function table. When the word is nonzero, the routine passes the list length, each list element
 * and the same object fields to the same helpers, then may make the child's table call.
 * Callee-saved registers are spilled into a 208-byte frame and restored before returning through
 * the dispatcher.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Registers use MIPS numbering: 29 is the stack pointer, 31 the return address, 2 and 3
    /// results, 4 to 7 arguments, and 16 to 23 and 30 callee-saved. Every callee shares the same
    /// ctx and ram.
    /// </summary>
    public static unsafe void sub_00104810(CpuContext* ctx, byte* ram)
    {
        // --- Dispatcher entry ---
        if (RuntimeDispatcher.CheckEntry(0x00104810, ctx, ram))
            return;

        // --- Function body ---
        ctx->SetS32(29, (int)ctx->GetS32(29) + -208);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetVec(18));
        // Adding register 0, which is always zero, copies a register. s0 takes a2, s3 takes a1 and
        // s2 takes a0, so the arguments survive the calls that overwrite 4 to 6.
        ctx->SetU64(16, ctx->GetU64(6) + (ulong)ctx->GetS64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176u), ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(5) + (ulong)ctx->GetS64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(30));
        // Only 64 bits of 31 are kept, and they must be saved because every call below overwrites
        // it.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetU64(31));
        // The word at a1+12 picks the path: zero runs the first branch and nonzero runs the else
        // branch.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12u)));
        bool v0NonZero = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(4) + (ulong)ctx->GetS64(0));
        if (!v0NonZero)
        {
            // Signed compare: a2 of 96 yields 1 and 97 yields 0. The result goes to sp+36 because
            // s0 becomes the loop index right after.
            ctx->SetU64(16, ctx->GetS64(16) < 97 ? 1u : 0u);
            ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36u), ctx->GetU32(16));
            ctx->SetU64(5, ctx->GetU64(29) + (ulong)ctx->GetS64(0));
            ctx->SetS32(6, 1);
            // Each constant put in 31 before a call is the guest return address the callee sees,
            // the address just past that call.
            ctx->SetU64(31, 0x0010486cul);
            ctx->SetU64(16, ctx->GetU64(0) + (ulong)ctx->GetS64(0));
            // Called as (s3, sp, 1). The halfword at sp is read back afterwards as a signed
            // element count.
            sub_001B71B8(ctx, ram);
            ctx->SetS32(23, ctx->GetS32(18) + 1624);
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29)));
            // s4, s5, s6 and 30 point at the stack temporaries sp+8, sp+12, sp+16 and sp+20, which
            // the helper calls after the loop fill.
            ctx->SetS32(20, ctx->GetS32(29) + 8);
            ctx->SetS32(21, ctx->GetS32(29) + 12);
            ctx->SetS32(22, ctx->GetS32(29) + 16);
            bool hasEntries = ctx->GetS64(2) > 0;
            ctx->SetS32(30, ctx->GetS32(29) + 20);
            // A count of zero or less skips the loop entirely.
            if (hasEntries)
            {
                // s1 is a fixed base, and both lookup calls receive s1-16576 as a0.
                ctx->SetS32(17, 5832704);
                do
                {
                    ctx->SetU64(31, 0x00104898ul);
                    ctx->SetS32(4, 12);
                    // a0 is 12. The returned record pointer is parked at sp+4 because v0 is
                    // overwritten by the calls that follow.
                    sub_003C03B0(ctx, ram);
                    ctx->SetS32(5, ctx->GetS32(2) + 4);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetU32(2));
                    ctx->SetU64(31, 0x001048a8ul);
                    ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
                    // The record is handed out as sub_001B7058(s3, record+4) and then
                    // sub_001B7348(s3, record, 1).
                    sub_001B7058(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
                    ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
                    ctx->SetU64(31, 0x001048b8ul);
                    ctx->SetS32(6, 1);
                    sub_001B7348(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
                    ctx->SetS32(4, ctx->GetS32(17) + -16576);
                    ctx->SetU64(31, 0x001048c8ul);
                    // a1 is the record's first word. A zero result sends the record to
                    // sub_003C0480 instead of the list.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
                    sub_00412A50(ctx, ram);
                    bool lookupZero = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(18) + 532);
                    if (!lookupZero)
                    {
                        // The words at object+536 and +540 are treated as end and limit of the
                        // list starting at +532. The unsigned compare end < limit means there is
                        // room.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4u)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u)));
                        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1u : 0u);
                        bool noRoom = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(6, ctx->GetS32(29) + 4);
                        // With room, the record pointer is stored at the old end and end advances
                        // by 4. For example, end 0x2000 with limit 0x2010 stores at 0x2000 and
                        // leaves end at 0x2004.
                        if (!noRoom)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 536u)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
                            ctx->SetU64(3, ctx->GetU64(2) + (ulong)ctx->GetS64(0));
                            ctx->SetS32(2, ctx->GetS32(2) + 4);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 536u), ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU64(3), ctx->GetU32(4));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x00104908ul);
                            // With no room, sub_0011CA28 gets a0 = object+532, a1 = current end
                            // and a2 = sp+4, the address of the record pointer.
                            sub_0011CA28(ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
                        ctx->SetS32(4, ctx->GetS32(17) + -16576);
                        ctx->SetU64(31, 0x00104918ul);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
                        // A second lookup with the same base and first word, whose v0 is written
                        // into record+8.
                        sub_004128A0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8u), ctx->GetU32(2));
                    }
                    else
                    {
                        ctx->SetU64(31, 0x0010492cul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
                        // A rejected record is passed to sub_003C0480 and never enters the list.
                        sub_003C0480(ctx, ram);
                    }
                    // The count is re-read from sp on each pass and compared signed, so a count of
                    // 3 runs indices 0, 1 and 2.
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(29)));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1u : 0u);
                } while (ctx->GetU64(2) != ctx->GetU64(0));
            }
            // sp+8 is cleared before its address goes to sub_001B7058, so it stays zero unless
            // that call writes it.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), ctx->GetU32(0));
            // Helpers run in a fixed order with a0 = s3 on sp+8, sp+12, sp+16, object+1624 and
            // sp+20. The else branch repeats them on object+408, +380, +372, +1620 and +412.
            ctx->SetU64(5, ctx->GetU64(20) + (ulong)ctx->GetS64(0));
            ctx->SetU64(31, 0x00104950ul);
            ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
            sub_001B7058(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(21) + (ulong)ctx->GetS64(0));
            ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
            ctx->SetU64(31, 0x00104960ul);
            ctx->SetS32(6, 1);
            sub_001B7508(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(22) + (ulong)ctx->GetS64(0));
            ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
            ctx->SetU64(31, 0x00104970ul);
            ctx->SetS32(6, 1);
            sub_001DF0D0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(23) + (ulong)ctx->GetS64(0));
            ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
            ctx->SetU64(31, 0x00104980ul);
            ctx->SetS32(6, 1);
            sub_001B7348(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(30) + (ulong)ctx->GetS64(0));
            ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
            ctx->SetU64(31, 0x00104990ul);
            ctx->SetS32(6, 1);
            sub_001DF0D0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8u)));
            bool resultZero = ctx->GetU64(2) == ctx->GetU64(0);
            // The word at sp+12 moves as raw bits through FPU register 0 and is stored unchanged
            // at object+380.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 12u)));
            // A nonzero sp+8 copies the temporaries to +380, +372 and +412 and sets +1628 to 1. A
            // zero value only clears +1624 and leaves those fields as they were.
            if (!resultZero)
            {
                ctx->SetS32(4, 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20u)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 380u), ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 372u), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 1628u), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 412u), ctx->GetU32(3));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 1624u), ctx->GetU32(0));
            }
            // This reads the a2 < 97 flag saved earlier. When it is 1, the child-object block is
            // skipped.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36u)));
            bool flagNonZero = ctx->GetU64(2) != ctx->GetU64(0);
            // v0 is set to 1 here and again inside each inner path, so on this branch object+1632
            // always receives 1.
            ctx->SetS32(2, 1);
            if (!flagNonZero)
            {
                // sp+24 becomes 1 if the child pointer at +1652 is nonzero (unsigned 0 < x). Its
                // address goes to sub_001B7058, and the word read back afterwards decides what
                // follows.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1652u)));
                ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
                ctx->SetS32(5, ctx->GetS32(29) + 24);
                ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1u : 0u);
                ctx->SetU64(31, 0x001049e4ul);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24u), ctx->GetU32(2));
                sub_001B7058(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24u)));
                bool checkZero = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!checkZero)
                {
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1652u)));
                    // For an existing child, the table at child+816 gives a signed this-adjust
                    // halfword at +8 and a target at +12. The target is called with a1 = 3, then
                    // +1652 is cleared.
                    bool objectNull = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!objectNull)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 816u)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8u)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12u)));
                        ctx->SetU64(31, 0x00104a10ul);
                        ctx->SetS32(4, ctx->GetS32(6) + (int)ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect((uint)ctx->GetS32(3), ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 1652u), ctx->GetU32(0));
                    }
                    ctx->SetU64(31, 0x00104a1cul);
                    ctx->SetS32(4, 820);
                    // A new child comes from sub_003C03B0(820) passed with a1 = 0 to sub_0012A6B8,
                    // whose v0 is stored at +1652.
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + (ulong)ctx->GetS64(0));
                    ctx->SetU64(31, 0x00104a28ul);
                    ctx->SetU64(5, ctx->GetU64(0) + (ulong)ctx->GetS64(0));
                    sub_0012A6B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 1652u), ctx->GetU32(2));
                    ctx->SetU64(5, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
                    ctx->SetS32(6, 7);
                    ctx->SetS32(7, 1);
                    // The new child's table entry at +36 is called on the child pointer adjusted
                    // by the halfword at +32, with arguments (s3, 7, 1). This is the same slot the
                    // else branch uses.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 816u)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32u)));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36u)));
                    ctx->SetU64(31, 0x00104a4cul);
                    ctx->SetS32(4, ctx->GetS32(2) + (int)ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect((uint)ctx->GetS32(8), ctx, ram);
                    ctx->SetS32(2, 1);
                }
            }
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 1632u), ctx->GetU32(2));
        }
        else
        {
            // The count is derived from end minus begin in bytes: shifting left 14 and then
            // arithmetic right 16 gives bytes/4 as a signed 16-bit value. For example, 12 bytes
            // gives 196608 after the left shift and 3 after the right shift.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 536u)));
            ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 532u)));
            // a1 is the stack pointer with bit 1 set, which addresses the halfword at sp+2 just
            // written when that bit is clear.
            ctx->SetU64(5, ctx->GetU64(29) | 2ul);
            ctx->SetS32(6, 1);
            ctx->SetU64(17, ctx->GetU64(0) + (ulong)ctx->GetS64(0));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(20, ctx->GetS32(18) + 408);
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 14));
            ctx->SetS32(21, ctx->GetS32(18) + 380);
            ctx->SetS32(2, (int)ctx->GetU32(2) >> 16);
            ctx->SetS32(22, ctx->GetS32(18) + 372);
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 2u), (ushort)ctx->GetU32(2));
            ctx->SetU64(31, 0x00104a94ul);
            ctx->SetS32(23, ctx->GetS32(18) + 1620);
            sub_001B71B8(ctx, ram);
            // sp+32 holds the address sp+28, which is reloaded as a1 for the flag call near the
            // end.
            ctx->SetS32(2, ctx->GetS32(29) + 28);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetU32(2));
            // The count is re-read after sub_001B71B8 and shifted into the top half. The loop runs
            // only when the result is positive.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 2u)));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
            bool hasCount = ctx->GetS64(2) > 0;
            ctx->SetS32(30, ctx->GetS32(18) + 412);
            if (hasCount)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 532u)));
                do
                {
                    // Element i is the word at begin + 4*i. begin is reloaded from object+532 on
                    // each later pass instead of being kept in a register.
                    ctx->SetS32(3, (int)(ctx->GetU32(17) << 2));
                    ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
                    ctx->SetS32(17, ctx->GetS32(17) + 1);
                    ctx->SetS32(2, ctx->GetS32(2) + (int)ctx->GetS32(3));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0u)));
                    ctx->SetU64(31, 0x00104accul);
                    ctx->SetS32(5, ctx->GetS32(16) + 4);
                    // The same pair of calls used when building the list: sub_001B7058 on
                    // element+4, then sub_001B7348 on the element with a2 = 1.
                    sub_001B7058(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(16) + (ulong)ctx->GetS64(0));
                    ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
                    ctx->SetU64(31, 0x00104adcul);
                    ctx->SetS32(6, 1);
                    sub_001B7348(ctx, ram);
                    // The count is re-read, sign-extended from 16 bits and compared signed, and
                    // the loop stops once s1 reaches it.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 2u)));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
                    ctx->SetS32(2, (int)ctx->GetS32(2) >> 16);
                    ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(2) ? 1u : 0u);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 532u)));
                } while (true);
            }
            // The same five helper calls as the first branch, made directly on object+408, +380,
            // +372, +1620 and +412 instead of stack temporaries.
            ctx->SetU64(5, ctx->GetU64(20) + (ulong)ctx->GetS64(0));
            ctx->SetU64(31, 0x00104b00ul);
            ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
            sub_001B7058(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(21) + (ulong)ctx->GetS64(0));
            ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
            ctx->SetU64(31, 0x00104b10ul);
            ctx->SetS32(6, 1);
            sub_001B7508(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(22) + (ulong)ctx->GetS64(0));
            ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
            ctx->SetU64(31, 0x00104b20ul);
            ctx->SetS32(6, 1);
            sub_001DF0D0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(23) + (ulong)ctx->GetS64(0));
            ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
            ctx->SetU64(31, 0x00104b30ul);
            ctx->SetS32(6, 1);
            sub_001B7348(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(30) + (ulong)ctx->GetS64(0));
            ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
            ctx->SetU64(31, 0x00104b40ul);
            ctx->SetS32(6, 1);
            sub_001DF0D0(ctx, ram);
            // sp+28 becomes 1 if a child exists at +1652. After sub_001B7058(s3, sp+28), the word
            // read back decides whether the table call is made.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1652u)));
            ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
            ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1u : 0u);
            ctx->SetU64(31, 0x00104b58ul);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 28u), ctx->GetU32(2));
            sub_001B7058(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 28u)));
            bool pendingZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(19) + (ulong)ctx->GetS64(0));
            if (!pendingZero)
            {
                // This calls the child's table entry at +36 on the adjusted child pointer with
                // arguments (s3, 7, 1).
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1652u)));
                ctx->SetS32(6, 7);
                ctx->SetS32(7, 1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(8) + 816u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 32u)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 36u)));
                ctx->SetU64(31, 0x00104b84ul);
                ctx->SetS32(4, ctx->GetS32(8) + (int)ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect((uint)ctx->GetS32(3), ctx, ram);
            }
        }
        // The saved registers are restored from the same offsets they were spilled to, before the
        // frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetS32(29, (int)ctx->GetS32(29) + 208);
        // Control returns through the dispatcher using the restored return address in 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
