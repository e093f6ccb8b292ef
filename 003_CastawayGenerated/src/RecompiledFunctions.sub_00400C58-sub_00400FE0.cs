/*
 * Three routines run on an emulated PS2 register file (ctx) and byte RAM, passing arguments in
 * MIPS registers 4–7 and returning in register 2, with 29 as stack pointer and 31 as return
 * address. sub_00400C58 tests a point's first two floats against a node's bounds and, on a hit,
 * either hands the node to sub_0040C6F0 or recurses into up to four child pointers. sub_00400DF0
 * resizes a three-word record (buffer, count, size) with sub_003BFB58, copies the kept words over
 * and releases the old buffer through sub_003BFF60. sub_00400FE0 passes a list of values to an
 * indirect routine taken from a table and feeds each entry to sub_003D1760. Each routine saves the
 * registers it uses in its own stack frame and restores them before OnReturn.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Recompiled PS2 MIPS functions.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// PS2 r5900: sub_00400C58
        /// </summary>
        public static unsafe void sub_00400C58(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true, none of the body runs, including the stack adjustment
            // and register saves.
            if (RuntimeDispatcher.CheckEntry(0x00400C58, ctx, ram)) return;
            // Reserves a 96-byte frame, which is released at the end. Each recursive call gets its
            // own frame below this one, so the point copy at sp+0..8 survives the call.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -96);
            // MIPS register 0 reads as zero, so adding it is a plain copy: register 3 keeps the
            // node pointer from argument a0.
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            // Registers 16–19 and the return address are saved because this routine overwrites
            // them and calls itself. They are restored in the same slots before returning.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // A nonzero word at node+48 takes the direct branch to sub_0040C6F0. Zero takes the
            // branch that scans the children at node+56.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 48));
            bool falseCond_0 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            if (!falseCond_0)
            {
                // Bounds test: node+24 <= point.x <= node+36, then node+28 <= point.y <= node+40.
                // Register 2 starts at 0 and becomes 1 only if all four comparisons hold. The
                // third float of the point is never tested.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                bool infCond_1 = (ctx->Cop1Condition);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (infCond_1)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[2]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40));
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
                            // Example: bounds x 0..10, y 0..5 and a point (5, 2) pass all four
                            // tests, so register 2 is 1. A point (5, 7) fails the y test and
                            // register 2 stays 0.
                            if (ctx->Cop1Condition)
                                ctx->SetS32(2, 1);
                        }
                    }
                }
                bool falseCond_2 = (ctx->GetU64(2) == ctx->GetU64(0));
                // Argument a0 for sub_0040C6F0 is the original a2, saved in register 19.
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                if (!falseCond_2)
                {
                    // The return address is loaded before the direct call, as a MIPS jal would do,
                    // so OnReturn inside the callee has a valid target.
                    ctx->SetU64(31, 0x00400CEC);
                    // Argument a1 is the address of the word at node+48, not its value.
                    ctx->SetS32(5, (int)ctx->GetS32(3) + 48);
                    sub_0040C6F0(ctx, ram);
                }
            }
            else
            {
                // Same four-way bounds test as the other branch. Here a hit leads to the child
                // scan instead of a direct call.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                bool infCond_3 = (ctx->Cop1Condition);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (infCond_3)
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36));
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[1]);
                        if (ctx->Cop1Condition)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 40));
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
                            if (ctx->Cop1Condition)
                                ctx->SetS32(2, 1);
                        }
                    }
                }
                bool falseCond_1 = (ctx->GetU64(2) == ctx->GetU64(0));
                // Register 16 walks the four child slots at node+56, +60, +64 and +68, stepping 4
                // bytes per iteration.
                ctx->SetS32(16, (int)ctx->GetS32(3) + 56);
                if (!falseCond_1)
                {
                    // Register 18 counts the slots from 0; the loop ends once it reaches 4, even
                    // if every slot is zero.
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    bool infCond_2;
                    do
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        // A zero slot is skipped, but the counter and slot pointer still advance.
                        bool falseCond_3 = (ctx->GetU64(4) == ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                        if (!falseCond_3)
                        {
                            // The point's three floats are copied into this frame and register 5
                            // points at that copy. The child call therefore reads a stable point,
                            // and register 17 still holds the caller's point for the next slot.
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));
                            ctx->SetU64(31, 0x00400D84);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetFpuBits(0));
                            // Recursive call with a0 set to the child pointer, a1 to the stack
                            // copy and a2 to the original a2. Its bounds test decides whether it
                            // descends further.
                            sub_00400C58(ctx, ram);
                        }
                        ctx->SetS32(18, (int)ctx->GetS32(18) + 1);
                        ctx->SetU64(2, ctx->GetU64(18) < 0x0000000000000004UL ? 1UL : 0UL);
                        infCond_2 = (!(ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetS32(16, (int)ctx->GetS32(16) + 4);
                    } while (infCond_2);
                }
            }
            // Restores the saved registers and releases the frame; register 2 is not set to a
            // result value here.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// PS2 r5900: sub_00400DF0
        /// </summary>
        public static unsafe void sub_00400DF0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00400DF0, ctx, ram)) return;
            // Reserves a 128-byte frame for registers 16–22 and the return address.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
            // Register 17 holds the record pointer from a0. Its words are used as buffer (+0),
            // count (+4) and size (+8).
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
            // Register 18 holds the new count from a1.
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
            // The target size in register 19 defaults to the new count and is replaced by a2 when
            // a2 is nonzero. Example: a1=3, a2=8 gives size 8; a1=3, a2=0 gives size 3.
            ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            // Register 21 holds the old count. Register 22 later records whether the count grows,
            // which selects the final step.
            ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(21)) ? 1UL : 0UL);
            bool falseCond_0 = (ctx->GetU64(2) == ctx->GetU64(0));
            if (ctx->GetU64(6) != 0)
            {
                ctx->SetU64(19, ctx->GetU64(6));
            }
            if (!falseCond_0)
            {
                ctx->SetS32(3, (int)ctx->GetS32(21) - (int)ctx->GetS32(18));
                ctx->SetS32(2, -1);
                ctx->SetS32(3, (int)ctx->GetS32(3) + -1);
                while (true)
                {
                    if (ctx->GetU64(3) == ctx->GetU64(2))
                        break;
                    ctx->SetS32(3, (int)ctx->GetS32(3) + -1);
                }
            }
            // A zero target size (a1 and a2 both zero) takes the else branch, which frees the
            // buffer and zeroes all three words.
            bool falseCond_1 = (ctx->GetU64(19) == ctx->GetU64(0));
            if (!falseCond_1)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                bool falseCond_2 = (ctx->GetU64(2) != ctx->GetU64(19));
                // The target size in words times four gives the byte size for the new allocation.
                // Example: size 10 gives 40 bytes.
                ctx->SetS32(16, (int)ctx->GetU32(19) << 2);
                // If the stored size already equals the target, only the count at +4 is rewritten
                // and nothing is allocated.
                if (!falseCond_2)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, (uint)(ctx->GetU64(18)));
                    ctx->SetU64(22, (ctx->GetS64(21) < ctx->GetS64(18)) ? 1UL : 0UL);
                }
                else
                {
                    ctx->SetU64(22, (ctx->GetS64(21) < ctx->GetS64(18)) ? 1UL : 0UL);
                    // Shifting left then logically right by 32 zero-extends the byte size. A later
                    // step sign-extends it when it is passed as a1.
                    ctx->SetU64(16, ctx->GetU64(16) << 32);
                    ctx->SetU64(31, 0x00400EAC);
                    ctx->SetU64(16, ctx->GetU64(16) >> 32);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(16) << 32);
                    ctx->SetS64(5, ctx->GetS64(5) >> 32);
                    ctx->SetU64(31, 0x00400EC0);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    // sub_003BFB58 receives the earlier call's result as a0, the byte size as a1
                    // and zero as a2. Its result becomes the new buffer in register 20.
                    sub_003BFB58(ctx, ram);
                    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                    // A zero result skips every store, so the record keeps its old buffer, count
                    // and size.
                    bool falseCond_3 = (ctx->GetU64(20) == ctx->GetU64(0));
                    if (!falseCond_3)
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        bool falseCond_4 = (ctx->GetU64(16) == ctx->GetU64(0));
                        // With no old buffer there is nothing to copy or free, so only the size is
                        // stored before the buffer and count.
                        if (falseCond_4)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(19));
                        }
                        else
                        {
                            // Register 6 = min(old count, new count): it starts at the old count
                            // and takes the new count unless old < new. Example: old 5, new 3
                            // copies 3 words.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                            ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(18) ? 1UL : 0UL);
                            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                            if (ctx->GetU64(2) == 0)
                                ctx->SetU64(6, ctx->GetU64(18));
                            bool falseCond_5 = (ctx->GetU64(6) == ctx->GetU64(0));
                            ctx->SetS32(2, (int)ctx->GetS32(6) + -1);
                            if (!falseCond_5)
                            {
                                ctx->SetS32(3, -1);
                                ctx->SetS32(2, (int)ctx->GetS32(2) + -1);
                                bool infCond_4;
                                do
                                {
                                    bool falseCond_6 = (!(ctx->GetU64(2) == ctx->GetU64(3)));
                                    ctx->SetS32(2, (int)ctx->GetS32(2) + -1);
                                    infCond_4 = (falseCond_6);
                                } while (infCond_4);
                            }
                            // Copies register 6 words from the old buffer (register 5) to the new
                            // one (register 4). Register 3 counts down from register 6 minus 1 and
                            // the loop ends after it passes zero, so a zero count copies nothing.
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            bool falseCond_7 = (ctx->GetU64(6) == ctx->GetU64(0));
                            ctx->SetS32(3, (int)ctx->GetS32(6) + -1);
                            if (!falseCond_7)
                            {
                                ctx->SetS32(6, -1);
                                bool infCond_5;
                                do
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                    ctx->SetS32(3, (int)ctx->GetS32(3) + -1);
                                    ctx->SetS32(5, (int)ctx->GetS32(5) + 4);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), (uint)(ctx->GetU64(2)));
                                    infCond_5 = (!(ctx->GetU64(3) == ctx->GetU64(6)));
                                    ctx->SetS32(4, (int)ctx->GetS32(4) + 4);
                                } while (infCond_5);
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
                            ctx->SetS32(2, -1);
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetS32(3, (int)ctx->GetS32(3) + -1);
                            bool infCond_6;
                            do
                            {
                                bool falseCond_8 = (!(ctx->GetU64(3) == ctx->GetU64(2)));
                                ctx->SetS32(3, (int)ctx->GetS32(3) + -1);
                                infCond_6 = (falseCond_8);
                            } while (infCond_6);
                            ctx->SetU64(31, 0x00400F70);
                            // The old buffer, saved in register 16, is passed as a1 to
                            // sub_003BFF60 together with the result of sub_003BD250. This happens
                            // only after the copy, because the copy still reads the old buffer.
                            sub_003BD250(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x00400F7C);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003BFF60(ctx, ram);
                            // The size is stored in this path and in the no-old-buffer path. The
                            // buffer and count stores below are shared by both.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(19));
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)(ctx->GetU64(20)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, (uint)(ctx->GetU64(18)));
                    }
                }
            }
            else
            {
                // Teardown path: the current buffer is read first so it can be handed to
                // sub_003BFF60 before the record is cleared.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(31, 0x00400E6C);
                ctx->SetU64(22, (ctx->GetS64(21) < ctx->GetS64(18)) ? 1UL : 0UL);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00400E78);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                // Count, buffer and size are all set to zero, leaving an empty record.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, (uint)(ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)(ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, (uint)(ctx->GetU64(0)));
            }
            // Register 22 is set on every path, including a failed allocation, so this test always
            // sees the grow/shrink flag.
            if (ctx->GetU64(22) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            }
            else
            {
                ctx->SetS32(5, (int)ctx->GetS32(18) - (int)ctx->GetS32(21));
                ctx->SetS32(2, -1);
                ctx->SetS32(5, (int)ctx->GetS32(5) + -1);
                while (true)
                {
                    if (ctx->GetU64(5) == ctx->GetU64(2))
                        break;
                    ctx->SetS32(5, (int)ctx->GetS32(5) + -1);
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            // The return address comes from sp+0 in this frame, unlike the other two routines
            // which keep it at sp+16.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// PS2 r5900: sub_00400FE0
        /// </summary>
        public static unsafe void sub_00400FE0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00400FE0, ctx, ram)) return;
            // Reserves a 64-byte frame. sp+0, +4 and +8 serve as 4-byte buffers for the indirect
            // calls.
            ctx->SetS32(29, (int)ctx->GetS32(29) + -64);
            ctx->SetS32(6, 4);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
            // Register 17 keeps a0 and register 16 keeps a1 across all calls. Register 17 is also
            // the return value.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // The word at a0+24 points to a table. The routine's address comes from table+60, and
            // the signed halfword at table+56 is added to a0 to form its first argument. Example:
            // halfword 0xFFF8 adjusts a0 by -8.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
            // The word at a1+12 is placed at sp+0. The indirect routine receives a1 = sp and a2 =
            // 4 as a pointer-and-length pair.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(7));
            uint jalrTarget_1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0040101C);
            ctx->SetS32(4, (int)ctx->GetS32(17) + (int)ctx->GetS32(4));
            // CallIndirect dispatches on the address read from the table. The return address is
            // loaded first so the callee can return here.
            RuntimeDispatcher.CallIndirect(jalrTarget_1, ctx, ram);
            ctx->SetU64(31, 0x00401024);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // The result of sub_003DAF88(a1) is stored at sp+4 for the second indirect call.
            sub_003DAF88(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
            // ORing 4 into the stack pointer gives sp+4 when its low three bits are clear,
            // pointing a1 at the value just produced.
            ctx->SetU64(5, ctx->GetU64(29) | 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
            ctx->SetS32(6, 4);
            // The table entries are reloaded because the calls may change registers 2–7.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56)));
            uint jalrTarget_2 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00401044);
            ctx->SetS32(4, (int)ctx->GetS32(17) + (int)ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jalrTarget_2, ctx, ram);
            // The word at a1+0 starts a chain of entries. Each entry gives a value at +12, an
            // argument at +16 and the next entry at +4; a zero first word skips the loop.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool falseCond_0 = (ctx->GetU64(16) == ctx->GetU64(0));
            // Register 2 gets the original a0 before the branch and again after the loop, so both
            // paths return it.
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            if (!falseCond_0)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                do
                {
                    // Each entry's value at +12 goes through sp+8 to the same indirect routine,
                    // again with length 4.
                    ctx->SetS32(5, (int)ctx->GetS32(29) + 8);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(7));
                    uint jalrTarget_3 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x00401078);
                    ctx->SetS32(4, (int)ctx->GetS32(17) + (int)ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(jalrTarget_3, ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                    ctx->SetU64(31, 0x00401084);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // sub_003D1760 receives the original a0 and the entry's word at +16.
                    sub_003D1760(ctx, ram);
                    // The loop follows the link at +4 and stops at zero, so a chain whose last
                    // link points back into itself never terminates.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                        break;
                    // The table pointer is reloaded for the next entry because the calls above may
                    // change register 3.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 24));
                } while (true);
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, (int)ctx->GetS32(29) + 64);
            // Restores registers 16–17 and the return address, releases the 64 bytes and resumes
            // at the address in register 31.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
