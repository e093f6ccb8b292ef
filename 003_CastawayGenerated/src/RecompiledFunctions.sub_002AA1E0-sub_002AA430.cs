/*
 * Maintains a singly linked list of 36-byte nodes whose head pointer sits at word 136 of an owner
 * object passed in $4, with nodes chained through their word 32 and a counter at owner word 140
 * that grows by one for each node created. sub_002AA430 searches that list for a node whose two
 * key fields match a descriptor passed in $5, using sub_00261DA0 against descriptor offsets 44 and
 * 48. When none matches, it takes a 36-byte block from sub_003C03B0, fills it from the descriptor
 * and hands it to sub_002BE0B8. sub_002AA1E0 first runs one of two setup sequences, guarded by
 * owner words 148 to 160, then counts down the head node's word 24. Once that word goes negative
 * it unlinks the head, releases what the node's words 8 to 20 refer to, and continues through
 * sub_002AA5F8 or sub_002BE0B0. Both methods follow the MIPS calling convention on the CpuContext:
 * arguments in $4 to $8, results in $2, and callee-saved registers and $31 spilled to a stack
 * frame and restored before RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Float;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// $4 is the list owner and is kept in $17 for the whole body; each call runs at most one
        /// setup sequence and then either counts down the head node or, if the list is empty,
        /// passes the owner to sub_002BE0B0.
        /// </summary>
        public static unsafe void sub_002AA1E0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped before the frame is built, so
            // nothing below runs and no saved register is touched.
            if (RuntimeDispatcher.CheckEntry(0x002AA1E0U, ctx, ram)) return;

            // 002aa1e0  27bdffb0  addiu $29, $29, 0xffffffb0
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
            // The full 128-bit $17 and $16 are saved so their upper halves survive the callees.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(16));
            // 002aa1e4  00808821  addu $17, $4, $0
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // The return address sits at sp+32, just above the 32-byte scratch area at sp+0 that
            // both setup sequences pass to their callees in $4.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetU64(31));
            // A zero word 148 skips every setup check and goes straight to loading the head
            // pointer from word 136 into $4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148U));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136U));
            }
            else
            {
                // A nonzero word 156 means a setup sequence has already run, since each sequence
                // stores 1 there, so neither sequence is repeated.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 156U));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136U));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160U));
                    // The word 160 test is captured before $2 is reloaded with word 152, because
                    // both loads share $2.
                    bool ifcond = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152U));
                    if (!ifcond)
                    {
                        // With word 160 nonzero, the first sequence runs only while word 152 is
                        // still zero.
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136U));
                        }
                        else
                        {
                            // 2794024 is 0x2AA228, the address inside this function that the
                            // callee is given as its return point; each later SetU64(31, ...)
                            // before a call follows the same pattern.
                            ctx->SetU64(31, 2794024ul);
                            // The scratch block at the stack pointer is the first argument to all
                            // five calls in this sequence, so its contents carry from sub_0027CA40
                            // through to sub_0027CA60.
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_0027CA40(ctx, ram);
                            ctx->SetS32(5, 5046272);
                            ctx->SetS32(8, 5046272);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            // $8 becomes 5046272 - 14432 = 5031840 and $5 below becomes 5046272 -
                            // 14312 = 5031960; the other sequence uses 5031864 in $8 instead.
                            ctx->SetS32(8, (int)(ctx->GetS32(8) + -14432));
                            ctx->SetS32(6, 250);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 2794056ul);
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + -14312));
                            sub_00275C98(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(31, 2794068ul);
                            // The second argument to sub_00276218 is 255 here and 0 in the
                            // sequence taken when word 160 is zero.
                            ctx->SetS32(5, 255);
                            sub_00276218(ctx, ram);
                            ctx->SetU64(31, 2794076ul);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_0027D190(ctx, ram);
                            ctx->SetS32(2, 1);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            // Storing 1 in both 152 and 156 means a later call stops at the word
                            // 156 test and does not reach this branch again unless something else
                            // clears that word.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152U, ctx->GetU32(2));
                            ctx->SetS32(5, 2);
                            ctx->SetU64(31, 2794100ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156U, ctx->GetU32(2));
                            sub_0027CA60(ctx, ram);
                            // $4 is reloaded from word 136 after the calls, because they used $4
                            // for the scratch pointer.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136U));
                        }
                    }
                    else if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        // When word 160 and word 152 are both zero, no setup runs and only the
                        // head is loaded.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136U));
                    }
                    else
                    {
                        // This second sequence runs when word 160 is zero while word 152 is
                        // nonzero; it marks only word 156 and leaves 152 as it is.
                        ctx->SetU64(31, 2794124ul);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_0027CA40(ctx, ram);
                        ctx->SetS32(5, 5046272);
                        ctx->SetS32(8, 5046272);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetS32(8, (int)(ctx->GetS32(8) + -14408));
                        ctx->SetS32(6, 250);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 2794156ul);
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + -14312));
                        sub_00275C98(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 2794168ul);
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00276218(ctx, ram);
                        ctx->SetU64(31, 2794176ul);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_0027D190(ctx, ram);
                        ctx->SetS32(2, 1);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156U, ctx->GetU32(2));
                        ctx->SetU64(31, 2794196ul);
                        ctx->SetS32(5, 2);
                        sub_0027CA60(ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136U));
                    }
                }
            }
            // From here $4 holds the head node pointer; $2 is set to 5308416 before the branch as
            // the base for the global read in the non-empty path.
            bool argIsNull = (ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(2, 5308416);
            if (argIsNull)
            {
                // For an empty list, sub_002BE0B0 receives the owner and this call ends.
                ctx->SetU64(31, 2794520ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002BE0B0(ctx, ram);
                // $16 is restored inside each branch rather than in the shared epilogue, which
                // reloads only $17 and $31.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
            }
            else
            {
                // This reads the word at 5308416 + 20252 = 5328668; when it points to an object
                // whose own word 136 is nonzero, the rest of the countdown is skipped.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20252U));
                bool skipToEnd = false;
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160U));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 136U));
                    skipToEnd = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
                    if (!skipToEnd)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 160U));
                    }
                }
                if (!skipToEnd)
                {
                    // Owner word 160 chooses between counting down the head node and calling
                    // sub_002AA5F8 and sub_002BE0A0 directly.
                    bool flagIsNull = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, 4849664);
                    if (!flagIsNull)
                    {
                        ctx->SetS32(1, 1148846080);
                        ctx->SetFpuBits(1, ctx->GetU32(1));
                        // 4849664 + 4294966724 wraps in 32-bit unsigned arithmetic to 4849664 -
                        // 572 = 4849092, a global float that is multiplied by the constant loaded
                        // into F1 just above.
                        ctx->SetFpuBits(0, (uint)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294966724U));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24U));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        // CvtWS turns the product into a 32-bit integer, which is subtracted from
                        // the head's word 24; for example, 5 minus a step of 7 leaves -2, which
                        // pops the head below.
                        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                        ctx->SetS32(3, (int)ctx->GetFpuBits(1));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24U, ctx->GetU32(2));
                        // $16 is reloaded from the same head word, so it refers to the node that
                        // was just decremented.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136U));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24U));
                        // Word 24 is tested as a signed value, so the node stays at the head while
                        // the result is zero or positive and is popped once it is negative.
                        if (!(ctx->GetS64(2) < 0L))
                        {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
                        }
                        else
                        {
                            // The head is unlinked first: its word 32 becomes the owner's new head
                            // before the node's resources are released.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32U));
                            bool nodeIsNull = (ctx->GetU64(16) == ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136U, ctx->GetU32(2));
                            if (!nodeIsNull)
                            {
                                // Words 8 and 12 form a pair: a nonzero word 8 goes to
                                // sub_004525B8 and is cleared; otherwise a nonzero word 12 goes to
                                // sub_0040DE70 with 5826320 and 1 and is then cleared. Words 16
                                // and 20 below follow the same rule.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
                                if (ctx->GetU64(4) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12U));
                                    bool firstIsNull = (ctx->GetU64(5) == ctx->GetU64(0));
                                    // 5832704 - 6384 = 5826320 is the global passed first to
                                    // sub_0040DE70 here and to sub_004128A0 in sub_002AA430.
                                    ctx->SetS32(4, 5832704);
                                    if (!firstIsNull)
                                    {
                                        ctx->SetS32(6, 1);
                                        ctx->SetU64(31, 2794356ul);
                                        ctx->SetS32(4, (int)(ctx->GetS32(4) + -6384));
                                        sub_0040DE70(ctx, ram);
                                        // Writing $0 stores zero, so the field no longer refers to
                                        // what was just handed off.
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12U, ctx->GetU32(0));
                                    }
                                }
                                else
                                {
                                    ctx->SetU64(31, 2794328ul);
                                    sub_004525B8(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetU32(0));
                                }
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16U));
                                if (ctx->GetU64(4) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20U));
                                    bool secondIsNull = (ctx->GetU64(5) == ctx->GetU64(0));
                                    ctx->SetS32(6, 1);
                                    if (!secondIsNull)
                                    {
                                        ctx->SetS32(4, 5832704);
                                        ctx->SetU64(31, 2794408ul);
                                        ctx->SetS32(4, (int)(ctx->GetS32(4) + -6384));
                                        sub_0040DE70(ctx, ram);
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20U, ctx->GetU32(0));
                                    }
                                }
                                else
                                {
                                    ctx->SetU64(31, 2794380ul);
                                    sub_004525B8(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16U, ctx->GetU32(0));
                                }
                                // The node's fields at offsets 4 and 0, the ones sub_002AA430
                                // compares as keys, each go to sub_00261698 with 2 before the node
                                // itself goes to sub_003C0480.
                                ctx->SetS32(4, (int)(ctx->GetS32(16) + 4));
                                ctx->SetU64(31, 2794424ul);
                                ctx->SetS32(5, 2);
                                sub_00261698(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 2794436ul);
                                ctx->SetS32(5, 2);
                                sub_00261698(ctx, ram);
                                ctx->SetU64(31, 2794444ul);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_003C0480(ctx, ram);
                            }
                            // After the pop, a remaining next node continues through sub_002AA5F8,
                            // while an emptied list goes to sub_002BE0B0 as on the empty path.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 136U));
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetU64(31, 2794464ul);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_002AA5F8(ctx, ram);
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
                            }
                            else
                            {
                                ctx->SetU64(31, 2794480ul);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                sub_002BE0B0(ctx, ram);
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
                            }
                        }
                    }
                    else
                    {
                        // With word 160 zero there is no countdown, and sub_002AA5F8 and then
                        // sub_002BE0A0 both run on the owner.
                        ctx->SetU64(31, 2794496ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_002AA5F8(ctx, ram);
                        ctx->SetU64(31, 2794504ul);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        sub_002BE0A0(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
                    }
                }
            }
            // The epilogue restores $17 and $31 and releases the 80-byte frame, and OnReturn
            // receives the restored return address.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
        /// <summary>
        /// Registers hold these roles throughout: $19 is the owner from $4, $18 is the descriptor
        /// from $5, $16 is the list cursor, $17 is the match flag that later holds the new node,
        /// and $20 holds the constant 1 that is copied into $17 on a match.
        /// </summary>
        public static unsafe void sub_002AA430(CpuContext* ctx, byte* ram)
        {
            // As in sub_002AA1E0, a true result from CheckEntry skips the whole body before any
            // register is saved.
            if (RuntimeDispatcher.CheckEntry(0x002AA430U, ctx, ram)) return;

            // 002aa430  27bdffa0  addiu $29, $29, 0xffffffa0
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
            // The 96-byte frame holds $31 at sp+0, $20 at 16, $19 at 32, $18 at 48, $17 at 64 and
            // $16 at 80.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));
            // 002aa434  0000882d  daddu $17, $0, $0
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(20));
            // 002aa438  00809821  addu $19, $4, $0
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
            // 002aa440  8e700088  lw $16, 0x88($19)
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 136U));
            // An empty list skips the search and leaves $17 at zero, so a node is then always
            // created.
            bool ifcond = (ctx->GetU64(16) == ctx->GetU64(0));
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            if (!ifcond)
            {
                ctx->SetS32(20, 1);
                do
                {
                    // $7 is built from -65536 ORed with 65535, leaving its low 32 bits all set (-1
                    // as a 32-bit value) for the fourth argument to sub_00261DA0.
                    ctx->SetS32(7, -65536);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // The first key compares the node's field at offset 0 with the descriptor's at
                    // offset 44; a nonzero result means no match, and the cursor advances at once.
                    ctx->SetS32(5, (int)(ctx->GetS32(18) + 44));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2794624ul);
                    ctx->SetU64(7, ctx->GetU64(7) | 65535ul);
                    sub_00261DA0(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32U));
                    }
                    else
                    {
                    // The second key compares offset 4 with descriptor offset 48; the node counts
                    // as a match only when both calls return zero.
                    ctx->SetS32(7, -65536);
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + 4));
                    ctx->SetS32(5, (int)(ctx->GetS32(18) + 48));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2794656ul);
                    ctx->SetU64(7, ctx->GetU64(7) | 65535ul);
                    sub_00261DA0(ctx, ram);
                    if ((ctx->GetU64(2) == 0UL))
                    {
                        ctx->SetU64(17, ctx->GetU64(20));
                    }
                    // The cursor advances even after a match, but the loop test stops once $17 is
                    // nonzero, so only the flag records the match, not which node it was.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32U));
                    }
                } while ( !(ctx->GetU64(16) == ctx->GetU64(0))
                                 && ctx->GetU64(17) == ctx->GetU64(0) );
            }
            bool found = !(ctx->GetU64(17) == ctx->GetU64(0));
            // $16 is restored before the branch; on the create path it is reused as a temporary
            // and restored again at the end.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            if (!found)
            {
                ctx->SetU64(31, 2794696ul);
                // 36 bytes covers the nine words at offsets 0 to 32 that the code below fills.
                ctx->SetS32(4, 36);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2794712ul);
                ctx->SetS32(16, (int)(ctx->GetS32(17) + 4));
                sub_00261588(ctx, ram);
                ctx->SetU64(31, 2794720ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00261588(ctx, ram);
                // Owner word 140 goes up by one for each node created here.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 140U));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(5, (int)(ctx->GetS32(18) + 44));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
                ctx->SetU64(31, 2794744ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 140U, ctx->GetU32(3));
                // The node's two key fields are set from descriptor offsets 44 and 48 through
                // sub_0025EB10, the same pairs the search compares.
                sub_0025EB10(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2794756ul);
                ctx->SetS32(5, (int)(ctx->GetS32(18) + 48));
                sub_0025EB10(ctx, ram);
                // Descriptor words 64 to 76 are copied into node words 8, 12, 16 and 20, and word
                // 32, the next link, starts at zero.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64U));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 68U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 72U));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 76U));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16U, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20U, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32U, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(4));
                bool firstIsNull = (ctx->GetU64(4) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12U, ctx->GetU32(5));
                // For the 8/12 pair, a nonzero word 8 is passed to sub_00452638 and word 12 is
                // cleared; otherwise a nonzero word 12 is passed with 5826320 to sub_004128A0,
                // whose $2 result becomes word 8. The 16/20 pair below follows the same rule.
                if (!firstIsNull)
                {
                    ctx->SetU64(31, 2794804ul);
                    sub_00452638(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12U, ctx->GetU32(0));
                }
                else
                {
                    bool secondIsNull = (ctx->GetU64(5) == ctx->GetU64(0));
                    ctx->SetS32(4, 5832704);
                    if (!secondIsNull)
                    {
                        ctx->SetU64(31, 2794828ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + -6384));
                        sub_004128A0(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8U, ctx->GetU32(2));
                    }
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16U));
                if ((ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20U));
                    if (!(ctx->GetU64(5) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(4, 5832704);
                        ctx->SetU64(31, 2794880ul);
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + -6384));
                        sub_004128A0(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16U, ctx->GetU32(2));
                    }
                }
                else
                {
                ctx->SetU64(31, 2794852ul);
                sub_00452638(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20U, ctx->GetU32(0));
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24U));
                ctx->SetS32(2, -1);
                // Node word 24 becomes 1 when descriptor word 24 equals -1 and 2 for any other
                // value; sub_002AA1E0 later counts this word down.
                bool notMinusOne = !(ctx->GetU64(3) == ctx->GetU64(2));
                ctx->SetS32(2, 2);
                if (!notMinusOne)
                {
                    ctx->SetS32(2, 1);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24U, ctx->GetU32(2));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40U));
                // Word 28 receives one of two float bit patterns, each built from an upper half in
                // $1 ORed with a lower half, chosen by whether descriptor word 40 is zero.
                ctx->SetS32(1, 1063649280);
                ctx->SetU64(1, ctx->GetU64(1) | 26214ul);
                ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28U, ctx->GetFpuBits(0));
                }
                else
                {
                ctx->SetS32(1, 1045168128);
                ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
                ctx->SetFpuBits(0, (uint)ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28U, ctx->GetFpuBits(0));
                }
                // sub_002BE0B8 receives the owner, the new node and descriptor word 40.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 40U));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 2794968ul);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002BE0B8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
            }
            // All five saved registers and $31 are restored from the same slots, and the 96-byte
            // frame is released.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
        }
    }
}
