/*
 * Three routines that run against the CpuContext register set and the ram byte buffer, with
 * register 29 as the stack pointer and register 31 as the return address. Each returns at once
 * when RuntimeDispatcher.CheckEntry reports true, and each ends through
 * RuntimeDispatcher.OnReturn. sub_003C7568 takes a record with an item list and a block list,
 * files each item under the 4096-byte block that holds it, and releases every block whose item
 * count equals 4088 divided by the record's word at +8, calling sub_003BD250 and then
 * sub_003BFF60. It then rebuilds both lists from what is left. sub_003C77C0 puts 0.0 and 1.0 into
 * FPU registers 7 and 6 and calls sub_003C77D0, which rescales three strided float triples by FPU
 * 6 over their length.
 */
using System;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003C7568(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3C7568u, ctx, ram)) return;
        // Reserves an 80-byte frame. Registers 16–19 are saved as 128-bit values at +64, +48, +32
        // and +16, and the return address at +0; the epilogue from l5 restores them from the same
        // slots.
        ctx->SetS32(29, (ctx->GetS32(29)) + (int)(-80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        // Register 17 keeps the record pointer for the whole routine; adding register 0, which
        // reads as zero, is a plain copy.
        ctx->SetU64(17, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Word +8 picks the path: zero skips all work, a signed value below 2045 takes the regroup
        // path, and 2045 or more takes the drain loop. With 2045, 4088/2045 is 1, so each block
        // could hold only one item.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
        bool b8766_lbl = (ctx->GetU64(2)) == (ctx->GetU64(0));
        ctx->SetU64(2, ((ctx->GetS64(2)) < (2045L) ? 1UL : 0UL));
        if (!(b8766_lbl))
        {
            // Register 2 now holds the below-2045 flag, not the loaded word.
            if ((ctx->GetU64(2)) != (ctx->GetU64(0)))
            {
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
            }
            else
            {
                // Drain path: when the item list at +0 is empty, it goes straight to the epilogue.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                bool b8815_lbl = (ctx->GetU64(2)) == (ctx->GetU64(0));
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                if (b8815_lbl) goto l5;
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                while (true)
                {
                    // Each pass unlinks the head item by copying its link word into +0. It then
                    // calls sub_003BD250 and passes that call's register-2 result as the first
                    // argument and the item as the second to sub_003BFF60.
                    if ((ctx->GetU64(16)) == (ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        // Register 31 is set before each call because the callee returns through
                        // OnReturn with it.
                        ctx->SetU64(31, 0x3C75BCUL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(4, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                        ctx->SetU64(31, 0x3C75C8UL);
                        ctx->SetU64(5, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                        sub_003BFF60(ctx, ram);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                    }
                    // The head is read again from memory after the calls, so the loop ends only
                    // when +0 is empty.
                    if ((ctx->GetU64(2)) == (ctx->GetU64(0))) break;
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                }
                bool b9195_lbl = (1) != 0;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                if (b9195_lbl) goto l5;
            }
            // Pass 1 walks the block list from +4 by each block's link word at +0 and clears each
            // block's word at +4. Register 3 ends with the highest unsigned block address that is
            // not on a 4096 boundary, or zero.
            ctx->SetU64(3, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            if ((ctx->GetU64(16)) != (ctx->GetU64(0)))
            {
                ctx->SetU64(2, (ctx->GetU64(16)) & (4095UL));
                bool bc0bf_lbl;
                do
                {
                    // Only blocks whose low 12 bits are nonzero take part in the maximum; aligned
                    // blocks leave register 3 unchanged.
                    bool bc08f_lbl = (ctx->GetU64(2)) == (ctx->GetU64(0));
                    ctx->SetU64(2, ((ctx->GetU64(3)) < (ctx->GetU64(16)) ? 1UL : 0UL));
                    if (!(bc08f_lbl))
                    {
                        if ((ctx->GetU64(2)) != (0UL)) ctx->SetU64(3, ctx->GetU64(16));
                    }
                    // Clearing +4 empties each block's item list so pass 3 can fill it again.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    bc0bf_lbl = !((ctx->GetU64(16)) == (ctx->GetU64(0)));
                    ctx->SetU64(2, (ctx->GetU64(16)) & (4095UL));
                } while (bc0bf_lbl);
            }
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
            // Register 8 is that highest address plus 4096; one unaligned block at 0x12340 gives
            // 0x13340. Items below this bound are matched by search, others by masking.
            ctx->SetS32(8, (ctx->GetS32(3)) + (int)(4096));
            ctx->SetU64(6, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            // Pass 2 splits the blocks: those below register 8 are pushed onto register 6, with
            // register 7 keeping the first pushed, which becomes that list's tail. The rest go
            // onto register 9. Both lists come out reversed.
            bool b91d2_lbl = (ctx->GetU64(16)) == (ctx->GetU64(0));
            ctx->SetU64(9, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            if (!(b91d2_lbl))
            {
                ctx->SetU64(2, ((ctx->GetU64(16)) < (ctx->GetU64(8)) ? 1UL : 0UL));
                bool bc05f_lbl;
                do
                {
                    bool bc024_lbl = !((ctx->GetU64(2)) == (ctx->GetU64(0)));
                    // The next link is read before a push overwrites this block's link word.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    if (!(bc024_lbl))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(9));
                        bool bc043_lbl = (1) != 0;
                        ctx->SetU64(9, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                        if (bc043_lbl) goto bc06c;
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                    ctx->SetU64(6, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                    if ((ctx->GetU64(7)) == (0UL)) ctx->SetU64(7, ctx->GetU64(6));
                bc06c:
                    ctx->SetU64(16, (ctx->GetU64(3)) + (ctx->GetU64(0)));
                    bc05f_lbl = !((ctx->GetU64(16)) == (ctx->GetU64(0)));
                    ctx->SetU64(2, ((ctx->GetU64(16)) < (ctx->GetU64(8)) ? 1UL : 0UL));
                } while (bc05f_lbl);
            }
            // Pass 3 pushes each item of the list at +0 onto its block's list at +4. An item at or
            // above register 8 maps to its address with the low 12 bits cleared, e.g. item 0x20468
            // goes to block 0x20000.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            if ((ctx->GetU64(4)) != (ctx->GetU64(0)))
            {
                // -65536 sign-extends to all ones above bit 15; OR with 0xF000 yields the mask
                // that clears only the low 12 bits.
                ctx->SetS32(3, (int)(-65536));
                // Register 10 ends the range of the first low-list block; an item inside [first,
                // first+4096) skips the search.
                ctx->SetS32(10, (ctx->GetS32(6)) + (int)(4096));
                ctx->SetU64(3, (ctx->GetU64(3)) | (61440UL));
                // The next item is read into register 5 first, since this item's link word is
                // reused for the block's list.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                while (true)
                {
                    ctx->SetU64(2, ((ctx->GetU64(4)) < (ctx->GetU64(8)) ? 1UL : 0UL));
                    bool b9319_lbl = (ctx->GetU64(2)) == (ctx->GetU64(0));
                    ctx->SetU64(16, (ctx->GetU64(4)) & (ctx->GetU64(3)));
                    if (!(b9319_lbl))
                    {
                        ctx->SetU64(16, (ctx->GetU64(6)) + (ctx->GetU64(0)));
                        bool b933c_lbl = (ctx->GetU64(16)) == (ctx->GetU64(0));
                        ctx->SetU64(2, ((ctx->GetU64(4)) < (ctx->GetU64(16)) ? 1UL : 0UL));
                        if (!(b933c_lbl))
                        {
                            if ((ctx->GetU64(2)) == (ctx->GetU64(0)))
                            {
                                ctx->SetU64(2, ((ctx->GetU64(4)) < (ctx->GetU64(10)) ? 1UL : 0UL));
                                if (!((ctx->GetU64(2)) == (ctx->GetU64(0))))
                                {
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                                    goto l9367;
                                }
                                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                            }
                            else
                            {
                                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                            }
                            // Linear search of the low list for the block s with s <= item <
                            // s+4096; any block that fails this test is passed over.
                            while (true)
                            {
                                bool b9371_lbl = (ctx->GetU64(16)) == (ctx->GetU64(0));
                                ctx->SetU64(2, ((ctx->GetU64(4)) < (ctx->GetU64(16)) ? 1UL : 0UL));
                                if (b9371_lbl) break;
                                if ((ctx->GetU64(2)) == (ctx->GetU64(0))) goto l9402;
                                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                continue;
                            l9402:
                                ctx->SetS32(2, (ctx->GetS32(16)) + (int)(4096));
                                ctx->SetU64(2, ((ctx->GetU64(4)) < (ctx->GetU64(2)) ? 1UL : 0UL));
                                if ((ctx->GetU64(2)) != (0UL)) break;
                                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                            }
                        }
                    }
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
                l9367:
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(4));
                    ctx->SetU64(4, (ctx->GetU64(5)) + (ctx->GetU64(0)));
                    if ((ctx->GetU64(4)) == (ctx->GetU64(0))) break;
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                }
            }
            // Joins the lists: if the low list is non-empty, its tail gets the high list and
            // register 5 becomes the low head; otherwise register 5 is the high list.
            bool b94f5_lbl = (ctx->GetU64(7)) == (ctx->GetU64(0));
            ctx->SetU64(5, (ctx->GetU64(9)) + (ctx->GetU64(0)));
            if (!(b94f5_lbl))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(5));
                ctx->SetU64(5, (ctx->GetU64(6)) + (ctx->GetU64(0)));
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
            // Register 19 becomes 4088 divided by word +8, the item count each block is compared
            // with; with +8 = 24 it is 170.
            ctx->SetS32(3, (int)(4088));
            // Both record lists are reset here and rebuilt by pass 4.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
            ctx->SetU64(16, (ctx->GetU64(5)) + (ctx->GetU64(0)));
            {
                int divr = ctx->GetS32(2);
                int divn = ctx->GetS32(3);
                // A zero divisor gives quotient -1 (1 for a negative dividend) and keeps the
                // dividend as remainder. int.MinValue / -1 gives int.MinValue and remainder 0
                // instead of a .NET exception.
                if (divr == 0) { ctx->LO = (ulong)(Int64)(divn < 0 ? 1 : -1); ctx->HI = (ulong)(Int64)divn; }
                else if (divn == int.MinValue && divr == -1) { ctx->LO = unchecked((ulong)(Int64)int.MinValue); ctx->HI = 0; }
                else { ctx->LO = (ulong)(Int64)(divn / divr); ctx->HI = (ulong)(Int64)(divn % divr); }
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
            // A zero divisor also reaches RuntimeDispatcher.Break with code 7.
            if ((ctx->GetU64(2)) == (0UL)) RuntimeDispatcher.Break(ctx, ram, 7u);
            ctx->SetU64(19, ctx->LO);
            if ((ctx->GetU64(16)) == (ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                goto l5;
            }
            // Pass 4 counts each block's items into register 2; register 18 keeps the next block
            // because this one may be released.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            while (true)
            {
                ctx->SetU64(2, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                bool bc0cf_lbl = (ctx->GetU64(4)) == (ctx->GetU64(0));
                ctx->SetU64(3, (ctx->GetU64(4)) + (ctx->GetU64(0)));
                if (!(bc0cf_lbl))
                {
                    bool bc0b5_lbl;
                    do
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                        bc0b5_lbl = !((ctx->GetU64(4)) == (ctx->GetU64(0)));
                        ctx->SetS32(2, (ctx->GetS32(2)) + (int)(1));
                    } while (bc0b5_lbl);
                }
                // A block whose count equals register 19 is released through sub_003BD250 and then
                // sub_003BFF60 with the block as second argument, and its items are not relinked.
                // Any other block has its items pushed back onto +0 and is pushed onto +4 itself.
                bool bc0ea_lbl = !((ctx->GetU64(2)) == (ctx->GetU64(19)));
                ctx->SetU64(4, (ctx->GetU64(3)) + (ctx->GetU64(0)));
                if (bc0ea_lbl) goto bc106;
                ctx->SetU64(31, 0x3C7750UL);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                ctx->SetU64(31, 0x3C775CUL);
                ctx->SetU64(5, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                sub_003BFF60(ctx, ram);
                bool bc116_lbl = (1) != 0;
                ctx->SetU64(16, (ctx->GetU64(18)) + (ctx->GetU64(0)));
                if (bc116_lbl) goto bc121;
            // Pushes one item onto the list at +0; register 2 holds the head as read just before.
            bc101:
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(4));
                ctx->SetU64(4, (ctx->GetU64(3)) + (ctx->GetU64(0)));
            bc106:
                if (!((ctx->GetU64(4)) == (ctx->GetU64(0))))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
                    goto bc101;
                }
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(16));
                ctx->SetU64(16, (ctx->GetU64(18)) + (ctx->GetU64(0)));
            bc121:
                if ((ctx->GetU64(16)) == (ctx->GetU64(0))) break;
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            }
        }
        // Paths that arrive here without jumping to l5 restore register 16 first; the jumps to l5
        // already did.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
    l5:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        // Drops the 80-byte frame before OnReturn hands control to the restored return address.
        ctx->SetS32(29, (ctx->GetS32(29)) + (int)(80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }


    /// <summary>
    /// Copies the register-4 pointer into register 2, which sub_003C77D0 reads. Sets FPU 7 to 0.0
    /// and FPU 6 to 1.0 (0x3F800000 through register 1), so each triple is scaled to unit length
    /// and zero-length triples stay as they are.
    /// </summary>
    public static void sub_003C77C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3C77C0u, ctx, ram)) return;
        ctx->SetU64(2, (ctx->GetU64(4)) + (ctx->GetU64(0)));
        ctx->SetFpuBits(7, (ctx->GetU32(0)));
        ctx->SetS32(1, unchecked((int)(1065353216u)));
        ctx->SetFpuBits(6, (ctx->GetU32(1)));

        sub_003C77D0(ctx, ram);
    }


    /// <summary>
    /// For step j it reads floats at base+4j, +16 and +32, i.e. one column of rows 16 bytes apart.
    /// It computes their Euclidean length and, unless that equals FPU 7, multiplies all three by
    /// FPU 6 / length.
    /// </summary>
    public static void sub_003C77D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3C77D0u, ctx, ram)) return;
        // A 16-byte scratch frame holds x at +0, y at +4 and z at +8, so both branches reload
        // results from the same slots.
        ctx->SetS32(29, (ctx->GetS32(29)) + (int)(-16));
        ctx->SetU64(3, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        // Register 5 counts 2, 1, 0; the test after decrement checks for non-negative, so the loop
        // runs three times.
        ctx->SetS32(5, (int)(2));
        bool b82f1_lbl;
        do
        {
            ctx->SetFpuBits(5, ((Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u))));
            ctx->SetFpuBits(4, ((Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u))));
            ctx->F[2] = Ps2Float.Mul(ctx->F[5], ctx->F[5]);
            ctx->SetFpuBits(3, ((Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 32u))));
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[4]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(4));
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(3));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
            // Only an exact match with FPU 7 skips scaling; the scratch slots then still hold the
            // original values, which are written back unchanged.
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[7]);
            if (ctx->Cop1Condition)
                ctx->SetFpuBits(0, ((Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u))));
            else
            {
                // With FPU 6 = 1.0, (3, 0, 4) has length 5 and factor 0.2, giving (0.6, 0, 0.8).
                ctx->F[0] = Ps2Float.Div(ctx->F[6], ctx->F[0]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, ((Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u))));
            }
            ctx->SetS32(5, (ctx->GetS32(5)) + (int)(-1));
            ctx->SetFpuBits(1, ((Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u))));
            ctx->SetFpuBits(2, ((Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u))));
            // Writes the triple back to its three slots before the base moves 4 bytes to the next
            // column.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetFpuBits(2));
            b82f1_lbl = (ctx->GetS64(5)) >= (0L);
            // The base is advanced after the loop test, so it has no effect on the exit decision.
            ctx->SetS32(3, (ctx->GetS32(3)) + (int)(4));
        } while (b82f1_lbl);
        // Register 31 is never saved here because no calls are made; return goes to the address
        // received.
        ctx->SetS32(29, (ctx->GetS32(29)) + (int)(16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
