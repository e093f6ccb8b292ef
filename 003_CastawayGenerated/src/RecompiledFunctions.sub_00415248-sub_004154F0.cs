/*
 * Both routines run MIPS-style code on a CpuContext register file and emulated PS2 RAM, using the
 * usual MIPS register roles: r29 is the stack pointer, r31 the return address, r4–r7 the
 * arguments, r2 the result, and r0 the constant zero. Each routine saves the r16–r20 registers it
 * uses in its own stack frame and restores them before handing r31 to RuntimeDispatcher.OnReturn.
 * sub_00415248 prunes a linked list held by the object in r4 and handles the removed nodes in two
 * passes, each bracketed by sub_003DC988 and sub_003DC9A8. It then refreshes a table of 36-byte
 * entries and may query the object's +1884 member. sub_004154F0 folds a float at +196 back toward
 * [-1, 1], splits the integer at +192 into two signed values stored at +200 and +204, and passes
 * them masked to 15 bits to sub_004391C8.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object pointer in r4 and keeps it in r18 for the whole body, so every +N offset
        /// below is relative to that object.
        /// </summary>
        public static void sub_00415248(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true for this address, the whole body,
            // including the frame setup, is skipped.
            if (RuntimeDispatcher.CheckEntry(0x00415248, ctx, ram)) return;
            // The 160-byte frame holds r16 at +144, r17 at +128, r18 at +112, r19 at +96, r20 at
            // +80 and r31 at +64, and bytes +0 to +59 serve as scratch for the query near the end.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU64(31));
            // Each SetU64(31, …) before a call stores the address that follows it, so the callee's
            // OnReturn resumes inside this method.
            ctx->SetU64(31, 0x0041526C);
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            sub_00432020(ctx, ram);
            // The word at +212 is the head of a singly linked list whose nodes keep their next
            // link at +0; it is read only after sub_00432020 returns.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 212)));
            ctx->SetS32(20, 5832704);
            // If the list is empty, every list pass is skipped and control goes straight to the
            // table pass.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, ctx->GetS32(18) + 88);
                // -65536 sign-extends to 0xFFFFFFFFFFFF0000, and OR-ing 65535 gives all ones, so
                // r5 carries -1 into sub_003DC988.
                ctx->SetS32(5, -65536);
                // r19 keeps object+88, which is the argument to every sub_003DC988 and
                // sub_003DC9A8 call that follows.
                ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0041528C);
                ctx->SetU64(5, ctx->GetU64(5) | 65535);
                sub_003DC988(ctx, ram);
                // r17 starts an empty list of removed nodes, and r3 holds the last kept node,
                // where zero means the head field at +212.
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 212)));
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                    while (true)
                    {
                        // A node whose signed word at +8 is positive is kept, and both the
                        // previous-node pointer and the cursor move one step forward.
                        if (ctx->GetS64(2) > 0)
                        {
                            ctx->SetU64(3, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                        }
                        else
                        {
                            // A non-positive node is unlinked: its successor goes either into the
                            // previous kept node's link or into the head field.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                            if (ctx->GetU64(3) != ctx->GetU64(0))
                            {
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(2));
                            }
                            else
                            {
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 212), ctx->GetU32(2));
                            }
                            // The removed node is pushed onto r17, so removed nodes end up in
                            // reverse order; for A(+8=0)→B(5)→C(-1), B stays and r17 holds C→A.
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(17));
                            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                            // The cursor restarts from the link just patched, so r3 does not
                            // advance after a removal.
                            if (ctx->GetU64(3) != ctx->GetU64(0))
                            {
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                            }
                            else
                            {
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 212)));
                            }
                        }
                        // The walk ends at a null link.
                        if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                    }
                }
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x004152F0);
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DC9A8(ctx, ram);
                // The first pass runs only if at least one node was removed, and it walks the r17
                // list with r16.
                if (ctx->GetU64(17) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    while (true)
                    {
                        // A zero word at +4 just advances the cursor to the next removed node.
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x00415310);
                            // A nonzero +4 value is passed to sub_004525B8 and then cleared to
                            // zero.
                            sub_004525B8(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4), ctx->GetU32(0));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                        }
                        if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    }
                }
                // The second pass is bracketed again by sub_003DC988 with -1 and sub_003DC9A8 on
                // object+88.
                ctx->SetS32(5, -65536);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(5) | 65535);
                ctx->SetU64(31, 0x00415334);
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                sub_003DC988(ctx, ram);
                if (ctx->GetU64(17) != ctx->GetU64(0))
                {
                    do
                    {
                        bool hasEntry = ctx->GetU64(16) != ctx->GetU64(0);
                        // The next link is read before the two calls, so the walk never reads a
                        // node's link after sub_00431620 and sub_003C0480 have run on it.
                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                        if (hasEntry)
                        {
                            ctx->SetU64(31, 0x00415350);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            // Each removed node is passed to sub_00431620 and then to
                            // sub_003C0480, in that order.
                            sub_00431620(ctx, ram);
                            ctx->SetU64(31, 0x00415358);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003C0480(ctx, ram);
                        }
                        ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                    } while (ctx->GetU64(17) != ctx->GetU64(0));
                }
                ctx->SetU64(31, 0x00415368);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003DC9A8(ctx, ram);
                ctx->SetS32(20, 5832704);
            }
            // The table runs from +240 to +1896 in 36-byte steps, which is 46 entries; r17 tracks
            // entry+12, so r17-32 addresses entry-20.
            ctx->SetS32(17, ctx->GetS32(18) + 252);
            ctx->SetS32(16, ctx->GetS32(18) + 240);
            ctx->SetS32(19, ctx->GetS32(18) + 1896);
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16))));
                // An entry whose first word is zero is skipped.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(16, ctx->GetS32(16) + 36);
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) - 32)));
                    // Both the word at entry-20 and a non-negative signed word at entry+12 are
                    // needed before the entry is refreshed.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                        if (ctx->GetS64(5) >= 0)
                        {
                            ctx->SetU64(31, 0x004153A4);
                            // sub_00439708 gets r20+28304 in a0 and the entry+12 value in a1, and
                            // its result overwrites the entry's first word.
                            ctx->SetS32(4, ctx->GetS32(20) + 28304);
                            sub_00439708(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16)), ctx->GetU32(2));
                            ctx->SetS32(16, ctx->GetS32(16) + 36);
                        }
                        else
                        {
                            ctx->SetS32(16, ctx->GetS32(16) + 36);
                        }
                    }
                    else
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + 36);
                    }
                }
                // The bound is tested after the cursor advances; because this is a do-while, the
                // first entry is always visited.
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(19) ? 1u : 0u);
                ctx->SetS32(17, ctx->GetS32(17) + 36);
            } while (ctx->GetU64(2) != ctx->GetU64(0));
            // The load, the shift left by 32 and the arithmetic shift right by 32 sign-extend the
            // word, and "& 1" then keeps bit 0; for example, 0x80000001 gives 1.
            ctx->SetZ32(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1908)));
            ctx->SetU64(2, ctx->GetU64(2) << 32);
            ctx->SetS64(2, ctx->GetS64(2) >> 32);
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            // r16 is restored this early because the table pass overwrote it, and it is restored
            // again at the end of the branch, which reuses it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // The member pointer at +1884 is read; when it is zero, the query is skipped.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1884)));
                ctx->SetS32(16, 5832704);
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    // The word at member+40 is used as a table: the signed 16-bit value at +72 is
                    // added to the member pointer to form a0, and the word at +76 is the call
                    // target.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 40)));
                    ctx->SetS32(17, ctx->GetS32(29) + 32);
                    ctx->SetS32(16, ctx->GetS32(16) + 28304);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 72)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76)));
                    uint callTarget = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 0x004153F8);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0041540C);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    // sub_0042F8C8 receives the output buffer sp+32 in a0, r20's base+28304 in a1,
                    // the indirect call's result in a2 and zero in a3.
                    sub_0042F8C8(ctx, ram);
                    // These unaligned load/store pairs copy 28 bytes (three doublewords and one
                    // word) from sp+32 to sp+0.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 39));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29) + 32));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 47));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 40));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 55));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 48));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 56)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)(ctx->GetU32(29) + 15));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)(ctx->GetU32(29) + 8));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)(ctx->GetU32(29) + 23));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)(ctx->GetU32(29) + 16));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(5));
                    ctx->SetS32(3, 2);
                    // Byte 9 of the copy is sign-extended and compared with 2, which chooses
                    // between the two branches below.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 9)));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
                    ctx->SetS32(2, ctx->GetS32(2) >> 24);
                    if (ctx->GetU64(2) != ctx->GetU64(3))
                    {
                        // Bit 0 of the word at +1908 is read again from memory after the calls,
                        // not taken from the earlier test.
                        ctx->SetZ32(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1908)));
                        ctx->SetU64(2, ctx->GetU64(2) << 32);
                        ctx->SetS64(2, ctx->GetS64(2) >> 32);
                        ctx->SetU64(2, ctx->GetU64(2) & 1);
                        ctx->SetS32(16, 5242880);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetU64(31, 0x00415478);
                            ctx->SetS32(16, ctx->GetS32(16) + 8296);
                            // The value that sub_00482450 returns is passed as a1 to sub_00415210,
                            // and a0 is the address built in r16.
                            sub_00482450(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x00415484);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_00415210(ctx, ram);
                        }
                        ctx->SetU64(2, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(18) + 1904)));
                        // The mask is 0xFFFFFFFFBFFF0000 | 0xFFFF, shifted left by 2 and OR-ed
                        // with 3, giving 0xFFFFFFFEFFFFFFFF; it clears only bit 32, which on
                        // little-endian memory is bit 0 of the word at +1908.
                        ctx->SetS32(3, -1073807360);
                        ctx->SetU64(3, ctx->GetU64(3) | 65535);
                        ctx->SetU64(3, ctx->GetU64(3) << 2);
                        ctx->SetU64(3, ctx->GetU64(3) | 3);
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(18) + 1904), ctx->GetU64(2));
                    }
                    else
                    {
                        ctx->SetZ32(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 1908)));
                        ctx->SetU64(2, ctx->GetU64(2) << 32);
                        ctx->SetS64(2, ctx->GetS64(2) >> 32);
                        ctx->SetU64(2, ctx->GetU64(2) & 1);
                        // When the byte equals 2, the sub_00482450/sub_00415210 pair runs only if
                        // that bit is clear, and the bit is left unchanged.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(16, 5242880);
                            ctx->SetU64(31, 0x004154C4);
                            ctx->SetS32(16, ctx->GetS32(16) + 8376);
                            sub_00482450(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x004154D0);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_00415210(ctx, ram);
                        }
                    }
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
            }
            // The saved registers and r31 are restored, and the 160-byte frame is released before
            // returning.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes an object pointer in r4, and r4 stays unchanged until the object fields have been
        /// read.
        /// </summary>
        public static void sub_004154F0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x004154F0, ctx, ram)) return;
            // The 64-byte frame saves r18 at +16, r17 at +32, r16 at +48 and r31 at +0.
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // In IEEE single precision, 0xBF800000 is -1.0f; it is moved into F0 as the lower
            // bound.
            ctx->SetS32(1, -1082130432);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU64(31));
            // F1 takes the float at +196, and r17 and r18 both take the integer at +192.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 196)));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 192)));
            // The test checks whether F1 < -1; F0 is then set to -2.0f (0xC0000000), ready to fold
            // a value that is below range.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
            ctx->SetS32(1, -1073741824);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            bool belowRange = ctx->Cop1Condition;
            ctx->SetU64(18, ctx->GetU64(17) + ctx->GetU64(0));
            if (!belowRange)
            {
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                // When F1 is not below -1, the test checks 1.0f < F1, and F0 becomes 2.0f for the
                // fold.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(1, 1073741824);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                }
            }
            // Cop1Condition holds whichever test ran last; a fold sets r3 to 1 and computes F0 -
            // F1, so 1.5 becomes 0.5 and -1.25 becomes -0.75.
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(3, 1);
                ctx->F[1] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            }
            // r0's bits give 0.0f, which is compared with F1.
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[1], ctx->F[0]);
            // If F1 <= 0, r17 gains the converted product; with 100 and -0.25, r17 becomes 75 and
            // r18 stays 100.
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(0, ctx->GetU32(17));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
            }
            else
            {
                // If F1 > 0, r18 becomes r17 minus the product; with 100 and 0.5, r18 becomes 50
                // and r17 stays 100.
                ctx->SetFpuBits(0, ctx->GetU32(17));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                ctx->SetS32(18, ctx->GetS32(17) - ctx->GetS32(2));
            }
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 200)));
                // After a fold, a negative previous value at +200 negates r18.
                if (ctx->GetS64(2) < 0)
                {
                    ctx->SetS32(18, ctx->GetS32(0) - ctx->GetS32(18));
                }
                else
                {
                    // If +200 is not negative, then a negative value at +204, or r17 < r18,
                    // negates r17; otherwise r18 is negated.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 204)));
                    bool secondNegative = ctx->GetS64(2) < 0;
                    ctx->SetU64(2, ctx->GetS64(17) < ctx->GetS64(18) ? 1u : 0u);
                    if (secondNegative || ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(17, ctx->GetS32(0) - ctx->GetS32(17));
                    }
                    else
                    {
                        ctx->SetS32(18, ctx->GetS32(0) - ctx->GetS32(18));
                    }
                }
            }
            else
            {
                // Without a fold, the sign of whichever previous value (+200 or +204) has the
                // larger magnitude decides, and ties go to +204; for -30 and 10, +200 wins and
                // both results are negated.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 200)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 204)));
                ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                if (ctx->GetS64(6) < 0)
                {
                    ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(3));
                }
                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                if (ctx->GetS64(5) < 0)
                {
                    ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
                }
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1u : 0u);
                bool firstLarger = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetS64(6) < 0 ? 1u : 0u);
                if (!firstLarger)
                {
                    ctx->SetU64(2, ctx->GetS64(5) < 0 ? 1u : 0u);
                }
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(18, ctx->GetS32(0) - ctx->GetS32(18));
                    ctx->SetS32(17, ctx->GetS32(0) - ctx->GetS32(17));
                }
            }
            // The signed results are stored first, and only the copies passed on are masked to
            // 0..32767; for example, -25 becomes 32743.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 200), ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 204), ctx->GetU32(17));
            ctx->SetU64(18, ctx->GetU64(18) & 32767);
            // The member pointer at +1884 is read before r4 is overwritten.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 1884)));
            ctx->SetU64(17, ctx->GetU64(17) & 32767);
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 40)));
                ctx->SetS32(16, 5832704);
                ctx->SetS32(16, ctx->GetS32(16) + 28304);
                // This uses the same member+40 table call as sub_00415248, with the adjustment at
                // +72 and the target at +76.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 72)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76)));
                uint callTarget = (uint)(ctx->GetU32(2));
                ctx->SetU64(31, 0x0041564C);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00415660);
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                // sub_004391C8 gets base+28304 in a0, the masked r18 in a1, the masked r17 in a2,
                // and the indirect call's result in a3.
                sub_004391C8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            }
            else
            {
                ctx->SetS32(4, 5832704);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(4, ctx->GetS32(4) + 28304);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00415680);
                // When there is no member, a3 is -1 instead of a query result.
                ctx->SetS32(7, -1);
                sub_004391C8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            }
            // r17, r18 and r31 are restored, and the 64-byte frame is released before returning.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
