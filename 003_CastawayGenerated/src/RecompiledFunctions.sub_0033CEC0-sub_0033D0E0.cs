/*
 * Two routines work on an object passed in register 4, whose word at offset 1124 heads a chain of
 * records linked through each record's first word. sub_0033CEC0 fills the head record from a
 * three-word source and three 12-byte blocks, then calls sub_0034FAC8; when that returns nonzero,
 * it builds a second record and links it behind the head. sub_0033D0E0 is a state machine keyed on
 * the word at offset 1096; it walks the same chain to move from state 0 to state 4, and leaves
 * state 0 only once sub_0033CEC0 has set the word at offset 1100. Both lower register 29 to make a
 * frame, spill registers 16 and up plus register 31 into it, and reload them before handing
 * register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object in register 4, a pointer to three words in register 5, and three 12-byte
    /// source blocks in registers 6, 7 and 8. The head record must already be reachable through the
    /// object's word at offset 1124.
    /// </summary>
    public static void sub_0033CEC0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns before building any frame, so nothing
        // below runs and registers 29 and 31 are left untouched.
        if (RuntimeDispatcher.CheckEntry(3395264u, ctx, ram)) return;
        // The 112-byte frame holds 128-bit spill slots at offsets 32 to 96 and register 31 at
        // offset 16. The words at offsets 0 and 4 receive results from sub_0034FAC8.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // The arguments are moved into registers 16 to 20 so they survive the calls below. Their
        // old contents were saved first, and that order matters because these registers are
        // overwritten next.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        ctx->SetU64(31, 3395324u);
        // Offset 1100 is the flag that state 0 of sub_0033D0E0 waits for before it advances to
        // state 1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1100u, ctx->GetU32(2));
        sub_0033CDA8(ctx, ram);
        // The head record pointer is read only after sub_0033CDA8 returns.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1124u));
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 48u, ctx->GetU32(2));
        if (!isZero)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 52u));
            isZero = ctx->GetU64(2) == ctx->GetU64(0);
        }
        if (isZero)
        {
            ctx->SetS32(3, 1);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 128u, ctx->GetU32(3));
        // Register 4 is zeroed so it can serve as the "both nonzero" value written to offset 128.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 48u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 44u, ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 52u, ctx->GetU32(2));
        // Final rule for offset 128: write 0 only when offsets 48 and 52 are both nonzero,
        // otherwise write 1. For example, a source of {7, 9, 0} puts 7 at offset 48, 0 at offset
        // 52 and 1 at offset 128.
        if (ctx->GetU64(3) != ctx->GetU64(0) && ctx->GetU64(2) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 128u, ctx->GetU32(4));
        }
        else
        {
            ctx->SetS32(4, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 128u, ctx->GetU32(4));
        }
        ctx->SetS32(2, 1);
        // Clearing the head's first word marks it as having no following record until the branch
        // below links one.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Each LoadDoubleLeft/LoadDoubleRight pair reads 8 bytes with no alignment requirement,
        // and the following word read supplies bytes 8 to 11. Together they copy a 12-byte block
        // into offsets 60 to 71 of the record. The next two groups fill offsets 72 to 83 and 84 to
        // 95 the same way.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(18) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(18));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(5) + 67u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(5) + 60u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 68u, ctx->GetU32(6));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(19) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(19));
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(5) + 79u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(5) + 72u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 80u, ctx->GetU32(10));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(20) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(20));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(5) + 91u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(5) + 84u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 92u, ctx->GetU32(9));
        ctx->SetU64(7, ctx->GetU64(29) | 4UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 56u, ctx->GetU32(2));
        ctx->SetU64(31, 3395512u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        sub_0034FAC8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // A nonzero result from sub_0034FAC8 means a second record is built, linked and filled.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1124u));
            ctx->SetU64(31, 3395532u);
            // The constant 136 is the only argument to sub_003C03B0. Its result becomes the
            // argument to sub_0033DF48, and that call's result is stored into the head's first
            // word, linking the new record behind the head.
            ctx->SetS32(4, 136);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 3395540u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0033DF48(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1124u));
            // The word that sub_0034FAC8 left at frame offset 0 goes to offset 48 of the new
            // record. Offset 128 is set to 1 if that word or the record's current offset 52 is
            // zero, and to 0 otherwise. Register 5 ends at zero on every path so it can be written
            // below.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(5, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 128u, ctx->GetU32(5));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetU32(3));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 128u, ctx->GetU32(5));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 128u, ctx->GetU32(5));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
            // The same frame word also goes to offset 44 of the new record.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1124u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 44u, ctx->GetU32(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1124u));
            // The frame word at offset 4 becomes the new record's offset 52, and offset 128 is
            // recomputed by the same rule as for the head. For example, frame words 3 and 0 give a
            // flag of 1.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52u, ctx->GetU32(4));
            if (ctx->GetU64(3) != ctx->GetU64(0) && ctx->GetU64(4) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 128u, ctx->GetU32(5));
            }
            else
            {
                ctx->SetS32(5, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 128u, ctx->GetU32(5));
            }
            ctx->SetS32(4, 1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1124u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // The new record's first word is cleared, so the chain ends with it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1124u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // The new record receives the same three 12-byte blocks as the head, at the same
            // offsets 60, 72 and 84. Each block is read again from its source pointer in registers
            // 18 to 20.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(18) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(18));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 67u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3) + 60u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 68u, ctx->GetU32(6));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1124u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(19) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(19));
            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 79u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 72u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 80u, ctx->GetU32(10));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1124u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(20) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(20));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 91u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(3) + 84u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 92u, ctx->GetU32(7));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1124u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 56u, ctx->GetU32(4));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        }
        // The remaining spilled registers and register 31 are restored before the frame is
        // released. RuntimeDispatcher.OnReturn then receives the restored register 31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object in register 4 and advances its state word at offset 1096 by at most the
    /// steps reachable from the current state, once per call.
    /// </summary>
    public static void sub_0033D0E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3395808u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // When offset 1112 is zero, each record in the chain is first passed to sub_0033E078.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1112u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1124u));
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                do
                {
                    ctx->SetU64(31, 3395872u);
                    // The next link is read before the call, so the walk continues along the chain
                    // as it was before sub_0033E078 touched the current record.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    sub_0033E078(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                } while (ctx->GetU64(16) != ctx->GetU64(0));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1096u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1096u));
        }
        // This is an unsigned comparison, so only states 0 through 5 are handled. Any other value,
        // including one that would be negative as a signed number, skips straight to the register
        // restore.
        ctx->SetU64(2, ctx->GetU64(3) < 6UL ? 1UL : 0UL);
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5111808);
        if (!outOfRange)
        {
            // The table entry's address is a constant base plus four times the state; state 3, for
            // example, reads the word 12 bytes past the base.
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + -24336);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            uint b = ctx->GetU32(4);
            int stage;
            // Each known table entry maps to a stage number. Any other entry goes to
            // RuntimeDispatcher.JumpIndirect, and the method returns at once without reloading the
            // spilled registers or raising register 29.
            switch (b)
            {
            case 3395928:
                stage = 0;
                break;
            case 3395948:
                stage = 1;
                break;
            case 3395956:
                stage = 2;
                break;
            case 3396048:
                stage = 3;
                break;
            case 3396112:
                stage = 4;
                break;
            case 3396204:
                stage = 5;
                break;
            default:
                RuntimeDispatcher.JumpIndirect(b, ctx, ram);
                return;
            }
            // State 0 moves to state 1 only once offset 1100 is nonzero, as sub_0033CEC0 sets it.
            // Otherwise the state stays at 0.
            if (stage == 0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1100u));
                bool wasClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!wasClear)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1096u, ctx->GetU32(2));
                }
            }
            else if (stage == 5)
            {
                // State 5 clears offset 1108 and sets offset 1116, leaving the state word
                // unchanged. This method never writes 5 to the state word itself.
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1108u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1116u, ctx->GetU32(2));
            }
            else
            {
                // States 1 to 4 share one fall-through path: entering at a lower state also runs
                // every later step, unless the walk for state 2 stops progress.
                bool proceed = true;
                if (stage == 1)
                {
                    // State 1 records state 2 before the walk, so the state stays at 2 even if the
                    // walk then blocks progress.
                    ctx->SetS32(2, 2);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1096u, ctx->GetU32(2));
                }
                if (stage <= 2)
                {
                    // Register 5 stays 1 only while each visited record has a nonzero word at
                    // offset 116. An empty chain leaves it at 1.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1124u));
                    ctx->SetS32(5, 1);
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
                        while (true)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            // A record whose offset-116 word is zero stops the walk, and its float
                            // at offset 40 is not compared.
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40u));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1120u));
                                // The condition is true when offset 1120 is less than the record's
                                // float at offset 40, so offset 1120 keeps the largest value seen.
                                // For example, a value of 3.0 followed by records holding 2.0 and
                                // 5.0 ends at 5.0.
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                                if (ctx->Cop1Condition)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1120u, ctx->GetFpuBits(1));
                                }
                            }
                            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                            if (ctx->GetU64(3) == ctx->GetU64(0) || ctx->GetU64(5) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
                        }
                    }
                    // Progress continues to state 3 only if no visited record had a zero word at
                    // offset 116. Otherwise the rest of the method is skipped.
                    proceed = ctx->GetU64(5) != ctx->GetU64(0);
                    ctx->SetS32(2, 3);
                    if (proceed)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1096u, ctx->GetU32(2));
                    }
                }
                // The state 3 step sets offset 112 to 1 on every record in the chain, sets offset
                // 1108 to 1, and moves to state 4.
                if (proceed && stage <= 3)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1124u));
                    ctx->SetS32(2, 1);
                    if (ctx->GetU64(3) != ctx->GetU64(0))
                    {
                        ctx->SetS32(4, 1);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        while (true)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 112u, ctx->GetU32(4));
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        }
                        ctx->SetS32(2, 1);
                    }
                    ctx->SetS32(3, 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1108u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1096u, ctx->GetU32(3));
                }
                if (proceed)
                {
                    // Register 19 marks whether the walk should go on, and offset 1104 starts at
                    // 1. State 4 is never moved past here, so this pass repeats on every call
                    // while the state is 4.
                    ctx->SetS32(19, 1);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1124u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1104u, ctx->GetU32(19));
                    if (ctx->GetU64(16) != ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 120u));
                        while (true)
                        {
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetU64(31, 3396152u);
                            // A zero word at offset 120 ends the walk after this record, but the
                            // record is still passed to sub_0034FE30 first.
                            if (ctx->GetU64(2) == 0UL)
                            {
                                ctx->SetU64(19, ctx->GetU64(0));
                            }
                            sub_0034FE30(ctx, ram);
                            // Offset 1104 is cleared when sub_0034FE30 returns zero or when the
                            // record's offset 116 is zero. It therefore stays 1 only if every
                            // visited record passed both checks.
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u));
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                                }
                                else
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1104u, ctx->GetU32(0));
                                    ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                                }
                            }
                            else
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1104u, ctx->GetU32(0));
                                ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                            }
                            // The walk ends at the end of the chain or after a record whose
                            // offset-120 word was zero.
                            if (ctx->GetU64(16) == ctx->GetU64(0))
                            {
                                break;
                            }
                            if (ctx->GetU64(19) == 0UL)
                            {
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 120u));
                        }
                    }
                }
            }
        }
        // The spilled registers and register 31 are reloaded from their frame slots before
        // register 29 is raised by 80.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
