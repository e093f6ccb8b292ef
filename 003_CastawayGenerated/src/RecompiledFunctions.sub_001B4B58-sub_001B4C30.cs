/*
 * Two routines run guest MIPS code against the emulated PS2 register file in ctx and the memory in
 * ram. Each one starts with a RuntimeDispatcher.CheckEntry test, builds a 64-byte stack frame
 * through register 29, and leaves through RuntimeDispatcher.OnReturn with the saved register 31.
 * sub_001B4B58 paces work on a circular doubly linked list whose head sits at offset 19300 of the
 * structure passed in register 4: a countdown at offset 19312 drops by 42 per call, and once it
 * runs out a word from the first node goes to sub_001EE898, the node is unlinked and passed to
 * sub_003C0540, and the countdown is rearmed. sub_001B4C30 answers 0 or 1 in register 2 from a
 * selector in register 5 and the record in register 6, on every path that does not hand off to
 * RuntimeDispatcher.JumpIndirect, using two jump tables in guest memory and calls to sub_001DE290,
 * sub_00254590 and sub_0024DF50. Its four private helpers depend on its frame layout and must only
 * run while that frame is still on the stack.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Expects a base address in register 4. The fields at 19300 (list head, whose first word
        /// links to the first node), 19312 (countdown) and 19316 (a stored word that, when nonzero,
        /// makes the countdown run) are all addressed from it.
        /// </summary>
        public static void sub_001B4B58(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this guest address, the body is skipped and no
            // frame is built.
            if (RuntimeDispatcher.CheckEntry(0x001B4B58, ctx, ram)) return;
            // Reserve 64 bytes: register 31 goes at sp+16, register 17 at sp+32 and register 16 at
            // sp+48, and sp+0 later receives the first node pointer. Every exit must pop the same
            // 64 bytes.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
            // Adding register 0, the MIPS zero register, makes this a plain move, so the base
            // survives the calls below in register 17.
            ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU64(31));
            // A zero word at 19316 means no countdown is running, so the list is examined at once
            // without touching 19312.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 19316)));
            bool skipToRestore = false;
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 19300)));
            }
            else
            {
                // Countdown step. For example, 100 becomes 58, which is written back and, being
                // positive, ends the call with no other change. A value of 30 becomes -12, which
                // falls through to the list.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 19312)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -42));
                bool lhs21 = ctx->GetS64(2) > (long)0L;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 19312), ctx->GetU32(2));
                if (lhs21)
                {
                    skipToRestore = true;
                }
                else
                {
                    // Expired: clear both the stored word and the countdown before looking at the
                    // list, so an empty list leaves both at zero.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 19316), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 19312), ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 19300)));
                }
            }
            bool s0Restored = false;
            if (!skipToRestore)
            {
                // Register 4 holds the address of the head itself, which marks the end of the
                // circular walk. Register 3 counts nodes from zero, and register 5 keeps the first
                // node.
                ctx->SetS32(4, (int)(ctx->GetS32(17) + 19300));
                ctx->SetU64(3, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                bool lhs22 = ctx->GetU64(2) == ctx->GetU64(4);
                ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                if (!lhs22)
                {
                    bool lhs23;
                    // Follow each node's first word until it leads back to the head. The count
                    // includes the first node, so head→A→B→head yields 2, and a head that points
                    // to itself yields 0.
                    do {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0)));
                        lhs23 = !(ctx->GetU64(2) == ctx->GetU64(4));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
                    } while (lhs23);
                }
                bool lhs24 = ctx->GetU64(3) == ctx->GetU64(0);
                // Upper half of a guest address used for the global word read below. It is loaded
                // whether or not the list is empty.
                ctx->SetS32(2, (int)(0x510000 | 0x0));
                if (!lhs24)
                {
                    // Non-empty list: park the first node in the frame, then call sub_001EE898
                    // with register 4 set to the word at 0x510000+20260, register 5 set to the
                    // node's word at +8, and register 6 set to 0x7d0. The +8 word is also kept in
                    // register 16 across the call.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU32(5));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20260)));
                    ctx->SetS32(6, (int)(0x0 | 0x7d0));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
                    // Register 31 gets the guest continuation address before each call, following
                    // the MIPS convention that a callee returns through it.
                    ctx->SetU64(31, (ulong)(0x1b4be0 | 0x0));
                    ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_001EE898(ctx, ram);
                    ctx->SetS32(2, (int)(0x0 | 0x7d0));
                    // The first node is fetched again from the head, since register 5 was reused
                    // as an argument for the call.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 19300)));
                    // Rearm: the countdown is set to 0x7d0 and 19316 is set to the node's +8
                    // value. If that value is zero, the next call skips the countdown entirely.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 19312), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 19316), ctx->GetU32(16));
                    // Unlink the node: word +0 is the next link and +4 the previous one, so
                    // prev->next = next and then next->prev = prev. The node's own links are left
                    // as they were.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0), ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(2));
                    // A null node skips sub_003C0540. Register 16 is restored from the frame
                    // before this test, so both paths and that callee see the caller's register
                    // 16.
                    bool lhs25 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
                    if (lhs25)
                    {
                        s0Restored = true;
                    }
                    else
                    {
                        ctx->SetU64(31, (ulong)(0x1b4c18 | 0x0));
                        // The unlinked node is still in register 4 and is the argument here.
                        sub_003C0540(ctx, ram);
                    }
                }
            }
            // Restore register 16 unless the null-node path already did so. After sub_003C0540 it
            // is read again from the same slot.
            if (!s0Restored)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            }
            // Undo the frame in reverse of the prologue and resume at the saved return address
            // through OnReturn.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Register 4 is passed unchanged to sub_001DE290. Register 5 is a selector kept in
        /// register 17, register 6 is a record pointer kept in register 16, and register 7 is an
        /// optional value moved into register 6. A null record gives 0, and selector 0 gives 1 once
        /// the sub_001DE290 check passes.
        /// </summary>
        public static void sub_001B4C30(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001B4C30, ctx, ram)) return;
            // Frame of 64 bytes: register 31 at sp+0, register 18 at sp+16, register 17 at sp+32
            // and register 16 at sp+48. The helper methods below read these exact slots.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -64));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
            ctx->SetU64(16, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
            ctx->SetU64(17, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0), ctx->GetU64(31));
            // The null test on the record is taken before register 6 is overwritten with register
            // 7, but it is acted on after.
            bool lhs3 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(6, (ulong)(ctx->GetU64(7) + ctx->GetU64(0)));
            if (lhs3)
            {
                sub_001B4C30_ReturnZero(ctx, ram);
                return;
            }
            // A nonzero register 7 requires sub_001DE290(register 4, record, register 7) to return
            // nonzero, and a zero result ends with 0.
            if (!(ctx->GetU64(6) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, (ulong)(0x1b4c64 | 0x0));
                ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_001DE290(ctx, ram);
                bool lhs5 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (lhs5)
                {
                    sub_001B4C30_Return(ctx, ram, true);
                    return;
                }
            }
            bool lhs6 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(0x0 | 0x1));
            if (lhs6)
            {
                sub_001B4C30_Return(ctx, ram, true);
                return;
            }
            // The word at record+12 gates the first jump table. When it is zero, the table is
            // skipped and register 2 is set to 1 for the comparisons from selector 1 onward.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(0x0 | 0x1));
            }
            else
            {
                // Register 6 becomes the signed word at +20 of that pointer. If it is zero or
                // negative, the table is skipped as in the zero case.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 20)));
                bool lhs8 = ctx->GetS64(6) <= (long)0L;
                ctx->SetS32(3, (int)(ctx->GetS32(17) + -1));
                if (!lhs8)
                {
                    // Selector minus one, compared unsigned against 25, admits selectors 1 through
                    // 25, and larger selectors return 0. The table at 0x4b62a0 holds one 4-byte
                    // guest address per selector; for example, selector 3 reads the word at
                    // 0x4b62a8.
                    ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 0x19) ? 1 : 0));
                    bool lhs9 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)(0x4b0000 | 0x0));
                    if (lhs9)
                    {
                        sub_001B4C30_ReturnZero(ctx, ram);
                        return;
                    }
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(3) << 2));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x62a0));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0)));
                    uint target = ctx->GetU32(4);
                    // Each known table entry maps to a test of register 6. An entry outside this
                    // list goes to RuntimeDispatcher.JumpIndirect, and this method then returns
                    // without touching its frame.
                    switch (target)
                    {
                        // Range tests subtract the low bound and compare unsigned, so values below
                        // it wrap and fail. Here the answer is 1 only for register 6 in 17..23;
                        // for example, 20-17=3 is below 7.
                        case 0x1b4cb0:
                            ctx->SetS32(2, (int)(ctx->GetS32(6) + -17));
                            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 0x7) ? 1 : 0));
                            sub_001B4C30_ReturnFlag(ctx, ram);
                            return;
                        // Equality cases load a constant and let ReturnMatch answer 1 only when
                        // register 6 equals it.
                        case 0x1b4cbc:
                            ctx->SetS32(2, (int)(0x0 | 0x13));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        case 0x1b4cc4:
                            ctx->SetS32(2, (int)(0x0 | 0x18));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        case 0x1b4ccc:
                            ctx->SetS32(2, (int)(0x0 | 0x11));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        case 0x1b4cd4:
                            ctx->SetS32(2, (int)(0x0 | 0x12));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        case 0x1b4cdc:
                            ctx->SetS32(2, (int)(0x0 | 0x14));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        case 0x1b4ce4:
                            ctx->SetS32(2, (int)(0x0 | 0x16));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        case 0x1b4cec:
                            ctx->SetS32(2, (int)(0x0 | 0x15));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        case 0x1b4cf4:
                            ctx->SetS32(2, (int)(0x0 | 0x17));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        case 0x1b4cfc:
                            // Gives 1 only for register 6 equal to 2 or 3.
                            ctx->SetS32(2, (int)(ctx->GetS32(6) + -2));
                            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 0x2) ? 1 : 0));
                            sub_001B4C30_ReturnFlag(ctx, ram);
                            return;
                        // Gives 1 only when register 6 is 1. On a match, register 16 is restored
                        // here and Return is told not to reload it.
                        case 0x1b4d08:
                            ctx->SetS32(2, (int)(0x0 | 0x1));
                            if (!(ctx->GetU64(6) == ctx->GetU64(2)))
                            {
                                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                                sub_001B4C30_Return(ctx, ram, true);
                                return;
                            }
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
                            sub_001B4C30_Return(ctx, ram, false);
                            return;
                        case 0x1b4d1c:
                            ctx->SetS32(2, (int)(0x0 | 0x5));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        case 0x1b4d24:
                            ctx->SetS32(2, (int)(0x0 | 0x6));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        case 0x1b4d2c:
                            ctx->SetS32(2, (int)(0x0 | 0x8));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        case 0x1b4d34:
                            ctx->SetS32(2, (int)(0x0 | 0x7));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        case 0x1b4d3c:
                            ctx->SetS32(2, (int)(0x0 | 0x9));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        case 0x1b4d44:
                            ctx->SetS32(2, (int)(0x0 | 0xa));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        case 0x1b4d4c:
                            ctx->SetS32(2, (int)(0x0 | 0x4));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        case 0x1b4d54:
                            // Gives 1 only for register 6 in 11..16.
                            ctx->SetS32(2, (int)(ctx->GetS32(6) + -11));
                            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 0x6) ? 1 : 0));
                            sub_001B4C30_ReturnFlag(ctx, ram);
                            return;
                        case 0x1b4d6c:
                            ctx->SetS32(2, (int)(0x0 | 0xc));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        case 0x1b4d74:
                            ctx->SetS32(2, (int)(0x0 | 0x10));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        case 0x1b4d7c:
                            ctx->SetS32(2, (int)(0x0 | 0xd));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        case 0x1b4d84:
                            ctx->SetS32(2, (int)(0x0 | 0xe));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        case 0x1b4d8c:
                            ctx->SetS32(2, (int)(0x0 | 0xf));
                            sub_001B4C30_ReturnMatch(ctx, ram);
                            return;
                        // Gives 1 only when register 6 is 11.
                        case 0x1b4da0:
                            ctx->SetS32(3, (int)(0x0 | 0xb));
                            bool isEleven = ctx->GetU64(6) == ctx->GetU64(3);
                            ctx->SetS32(2, (int)(0x0 | 0x1));
                            if (!isEleven)
                            {
                                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                            }
                            sub_001B4C30_Return(ctx, ram, true);
                            return;
                        default:
                            RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                            return;
                    }
                }
                // Register 6 was zero or negative, which has the same outcome as a zero word at
                // +12.
                ctx->SetS32(2, (int)(0x0 | 0x1));
            }
            // Register 2 is 1 on every path reaching here. Selector 1 checks the signed halfword
            // at record+2: 5 gives 1, 1 goes on to the lookup below, and anything else drops
            // through to later tests that all end in 0 for selector 1.
            bool lhs10 = !(ctx->GetU64(17) == ctx->GetU64(2));
            ctx->SetS32(4, (int)(0x0 | 0x2));
            if (!lhs10)
            {
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 2)));
                ctx->SetS32(2, (int)(0x0 | 0x5));
                bool lhs11 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, (int)(0x0 | 0x1));
                if (lhs11)
                {
                    sub_001B4C30_Return(ctx, ram, true);
                    return;
                }
                bool lhs12 = !(ctx->GetU64(3) == ctx->GetU64(17));
                ctx->SetS32(2, (int)(0x510000 | 0x0));
                if (!lhs12)
                {
                    // Look up through sub_00254590 with register 4 set to the word at
                    // 0x510000-22884 and register 5 set to the word at record+4. A null result
                    // gives 0.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    ctx->SetU64(31, (ulong)(0x1b4de4 | 0x0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + -22884)));
                    sub_00254590(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        sub_001B4C30_Return(ctx, ram, true);
                        return;
                    }
                    // From the result, follow the pointer at +56 and read the signed halfword at
                    // +138. A value of 0 gives 0, 9 gives 0, and any other value gives 1.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 56)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 138)));
                    bool lhs14 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)(0x0 | 0x9));
                    if (lhs14)
                    {
                        sub_001B4C30_ReturnZero(ctx, ram);
                        return;
                    }
                    bool lhs15 = !(ctx->GetU64(4) == ctx->GetU64(3));
                    ctx->SetS32(2, (int)(0x0 | 0x1));
                    if (!lhs15)
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                    sub_001B4C30_Return(ctx, ram, true);
                    return;
                }
            }
            // Selector 2 gives 1 exactly when the signed halfword at record+2 equals 3: XOR with 3
            // is zero only then, and the unsigned less-than-1 test turns zero into 1. Other
            // selectors set register 2 to 3 for the next comparison.
            if (!(ctx->GetU64(17) == ctx->GetU64(4)))
            {
                ctx->SetS32(2, (int)(0x0 | 0x3));
            }
            else
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 2)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) ^ 0x3));
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 0x1) ? 1 : 0));
                sub_001B4C30_Return(ctx, ram, true);
                return;
            }
            // Selector 3 requires the halfword at record+2 to be 2 or 6, and otherwise gives 0.
            // Register 18 gets selector minus 10 for the range test further down.
            bool lhs18 = !(ctx->GetU64(17) == ctx->GetU64(2));
            ctx->SetS32(18, (int)(ctx->GetS32(17) + -10));
            if (!lhs18)
            {
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 2)));
                bool lhs19 = ctx->GetU64(3) == ctx->GetU64(4);
                ctx->SetS32(2, (int)(0x0 | 0x6));
                if (!lhs19)
                {
                    bool lhs20 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (lhs20)
                    {
                        sub_001B4C30_Return(ctx, ram, true);
                        return;
                    }
                }
                // Call sub_0024DF50 with the signed halfword at record+8. A null result gives 0,
                // and bit 0 of the word at result+4 being set gives 1.
                ctx->SetU64(31, (ulong)(0x1b4e48 | 0x0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                sub_0024DF50(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_001B4C30_Return(ctx, ram, true);
                    return;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1));
                bool lhs27 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)(0x0 | 0x1));
                if (lhs27)
                {
                    sub_001B4C30_Return(ctx, ram, true);
                    return;
                }
                // Register 18 is computed again after the call. For selector 3 it is -7, which
                // fails the unsigned range test below and yields 0.
                ctx->SetS32(18, (int)(ctx->GetS32(17) + -10));
            }
            // Selectors 10 through 17 pass, since selector minus 10 is below 8 unsigned; all
            // others reach the final return of 0. These selectors also need the halfword at
            // record+2 to be 1.
            ctx->SetU64(2, (ulong)((ctx->GetU64(18) < 0x8) ? 1 : 0));
            bool lhs28 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(0x0 | 0x1));
            if (!lhs28)
            {
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 2)));
                bool lhs29 = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (lhs29)
                {
                    sub_001B4C30_Return(ctx, ram, true);
                    return;
                }
                // Same lookup as for selector 1: sub_00254590 with the word at 0x510000-22884 and
                // the word at record+4. The pointer at +56 of the result is then kept in register
                // 3.
                ctx->SetS32(2, (int)(0x510000 | 0x0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                ctx->SetU64(31, (ulong)(0x1b4e8c | 0x0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + -22884)));
                sub_00254590(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_001B4C30_Return(ctx, ram, true);
                    return;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 56)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 138)));
                // A zero halfword at +138 leads to a second table for selectors 10..16, where
                // selector 17 gives 0, and tests bits of the signed halfword at +80. A value of 9
                // leads to the selector 12 and 15 checks, and any other value gives 0.
                bool lhs31 = !(ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(2, (int)(0x0 | 0x9));
                if (!lhs31)
                {
                    ctx->SetU64(2, (ulong)((ctx->GetU64(18) < 0x7) ? 1 : 0));
                    bool lhs32 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 80)));
                    if (lhs32)
                    {
                        sub_001B4C30_ReturnZero(ctx, ram);
                        return;
                    }
                    // Table base 0x4b6310 indexed by selector minus 10 times 4; for example,
                    // selector 12 reads the word at 0x4b6318.
                    ctx->SetS32(2, (int)(0x4b0000 | 0x0));
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(18) << 2));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x6310));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0)));
                    uint target = ctx->GetU32(4);
                    switch (target)
                    {
                        // Each bit-test case isolates one bit of the halfword at +80 and
                        // normalises it to 0 or 1 with an unsigned compare against zero. Bit 0
                        // needs no normalising.
                        case 0x1b4ecc:
                            ctx->SetU64(2, (ulong)(ctx->GetU64(5) & 1));
                            break;
                        case 0x1b4ed4:
                            ctx->SetU64(2, (ulong)(ctx->GetU64(5) & 128));
                            ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                            break;
                        case 0x1b4ee0:
                            ctx->SetU64(2, (ulong)(ctx->GetU64(5) & 2));
                            ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                            break;
                        case 0x1b4eec:
                            ctx->SetU64(2, (ulong)(ctx->GetU64(5) & 16));
                            ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                            break;
                        case 0x1b4ef8:
                            ctx->SetU64(2, (ulong)(ctx->GetU64(5) & 8));
                            ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                            break;
                        case 0x1b4f04:
                            ctx->SetU64(2, (ulong)(ctx->GetU64(5) & 64));
                            ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                            break;
                        // This entry answers 0. Unknown entries go to JumpIndirect, as with the
                        // first table.
                        case 0x1b4f4c:
                            sub_001B4C30_ReturnZero(ctx, ram);
                            return;
                        default:
                            RuntimeDispatcher.JumpIndirect(target, ctx, ram);
                            return;
                    }
                    sub_001B4C30_Return(ctx, ram, true);
                    return;
                }
                bool lhs35 = !(ctx->GetU64(4) == ctx->GetU64(2));
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (lhs35)
                {
                    sub_001B4C30_Return(ctx, ram, true);
                    return;
                }
                // With +138 equal to 9, selector 12 answers whether bit 0 or bit 1 of the halfword
                // at +80 is set. Selector 15 answers whether bit 4 or bit 5 is set (48 = 0x30),
                // and other selectors answer 0.
                ctx->SetS32(2, (int)(0x0 | 0xc));
                bool lhs33 = ctx->GetU64(17) == ctx->GetU64(2);
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 80)));
                if (!lhs33)
                {
                    ctx->SetS32(2, (int)(0x0 | 0xf));
                    bool lhs34 = ctx->GetU64(17) == ctx->GetU64(2);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) & 48));
                    if (lhs34)
                    {
                        ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                        sub_001B4C30_Return(ctx, ram, true);
                        return;
                    }
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_001B4C30_Return(ctx, ram, true);
                    return;
                }
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) & 3));
                ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                sub_001B4C30_Return(ctx, ram, true);
                return;
            }
            // Selectors outside every handled range end here with 0.
            sub_001B4C30_ReturnZero(ctx, ram);
        }

        /// <summary>
        /// Sets register 2 to 0 and leaves through the shared epilogue, restoring register 16.
        /// </summary>
        private static void sub_001B4C30_ReturnZero(CpuContext* ctx, byte* ram)
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_001B4C30_Return(ctx, ram, true);
        }

        /// <summary>
        /// Turns any nonzero register 2 into 1, keeps 0 as 0, then leaves through the shared
        /// epilogue.
        /// </summary>
        private static void sub_001B4C30_ReturnFlag(CpuContext* ctx, byte* ram)
        {
            bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!isZero)
            {
                ctx->SetS32(2, (int)(0x0 | 0x1));
            }
            sub_001B4C30_Return(ctx, ram, true);
        }

        /// <summary>
        /// Answers 1 when register 6 equals the constant the caller put in register 2, and 0
        /// otherwise.
        /// </summary>
        private static void sub_001B4C30_ReturnMatch(CpuContext* ctx, byte* ram)
        {
            bool differs = !(ctx->GetU64(6) == ctx->GetU64(2));
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!differs)
            {
                ctx->SetS32(2, (int)(0x0 | 0x1));
            }
            sub_001B4C30_Return(ctx, ram, true);
        }

        /// <summary>
        /// Shared epilogue for sub_001B4C30, which requires register 29 to still point at that
        /// method's 64-byte frame. Pass restoreS0 as false only after register 16 has already been
        /// reloaded from sp+48.
        /// </summary>
        private static void sub_001B4C30_Return(CpuContext* ctx, byte* ram, bool restoreS0)
        {
            if (restoreS0)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
