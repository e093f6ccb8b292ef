/*
 * Three independent routines work on emulated CPU registers held in ctx and a flat memory image in
 * ram. Each keeps register 29 as a stack pointer and saves the registers it reuses in a frame
 * there. Each takes arguments in registers 4 and 5, leaves its result in register 2, and ends by
 * passing the register 31 return address to RuntimeDispatcher.OnReturn. The work they do is
 * searching a grid of pointer lists for an entry overlapping a box, claiming a free slot in an
 * eight-entry table, and sizing a record filled by two helper calls.
 */
using System;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes a grid header at r4 and a four-word box at r5. In the header, word 0 is the cell size,
    /// word 8 the grid width and word 12 the base of 16-byte cells. The box is turned into two
    /// index ranges, and each covered cell's pointer list is scanned for an entry that strictly
    /// overlaps the box and whose word 16 equals int.MaxValue.
    /// </summary>
    public static unsafe void sub_001ECBE8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry address, the body is skipped and no register or
        // stack change happens.
        if (RuntimeDispatcher.CheckEntry(0x1ECBE8u, ctx, ram)) return;
        // Opens a 16-byte frame, where register 16 is saved because it holds the result and is
        // restored at the end.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFF0u)));
        // Register 0 serves as zero throughout: x + r0 copies x, and r0 + r0 clears. r25 keeps the
        // header pointer and r10 keeps the box pointer for the whole search.
        ctx->SetU64(25, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(16));
        ctx->SetU64(10, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        // The -1 here is the bound for the max(0, q) clamps below: each quotient q is kept only
        // when -1 < q.
        ctx->SetS32(7, unchecked((int)0xFFFFFFFFu));
        ctx->SetU64(13, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(25)));
        // r16 starts at 0 and stays 0 as the result when no overlapping entry is met.
        ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10) + 4u)));
        // A zero cell size reports break code 7 to the dispatcher before any division is done.
        if (ctx->GetU64(2) == (ulong)(0))
        {
            RuntimeDispatcher.Break(ctx, ram, 0x7u);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10) + 12u)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(10)));
        {
            // LO gets the quotient and HI the remainder. For a zero divisor, LO is -1 for a
            // non-negative dividend and 1 for a negative one, and HI is the dividend (25/0 gives
            // LO -1, HI 25). int.MinValue / -1 gives LO int.MinValue and HI 0 instead of throwing.
            // This block divides box word 12 by the cell size.
            var num =(System.Int32)ctx->GetS32(3); var den =(System.Int32)ctx->GetS32(2); if (den == 0) { ctx->LO = (ulong)(num < 0 ? 1L : -1L); ctx->HI = (ulong)num; } else if (num == int.MinValue && den == -1) { ctx->LO = unchecked((ulong)(long)(int)0x80000000); ctx->HI = 0; } else { ctx->LO = (ulong)(num / den); ctx->HI = (ulong)(num % den); }}
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10) + 8u)));
        ctx->SetU64(3, (ulong)ctx->LO);
        {
            var num =(System.Int32)ctx->GetS32(6); var den =(System.Int32)ctx->GetS32(2); if (den == 0) { ctx->LO = (ulong)(num < 0 ? 1L : -1L); ctx->HI = (ulong)num; } else if (num == int.MinValue && den == -1) { ctx->LO = unchecked((ulong)(long)(int)0x80000000); ctx->HI = 0; } else { ctx->LO = (ulong)(num / den); ctx->HI = (ulong)(num % den); }}
        // r24 = max(0, word12 / size), so a box reaching below zero starts at index 0; only this
        // lower bound is clamped here.
        ctx->SetU64(24, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
        ctx->SetU64(3, (ulong)(((ctx->GetS64(7) < ctx->GetS64(24))) ? 1 : 0));
        if (ctx->GetU64(3) == (ulong)(0u))
        {
            ctx->SetU64(24, (ulong)(ctx->GetU64(0)));
        }
        ctx->SetU64(6, (ulong)ctx->LO);
        {
            var num =(System.Int32)ctx->GetS32(5); var den =(System.Int32)ctx->GetS32(2); if (den == 0) { ctx->LO = (ulong)(num < 0 ? 1L : -1L); ctx->HI = (ulong)num; } else if (num == int.MinValue && den == -1) { ctx->LO = unchecked((ulong)(long)(int)0x80000000); ctx->HI = 0; } else { ctx->LO = (ulong)(num / den); ctx->HI = (ulong)(num % den); }}
        ctx->SetU64(5, (ulong)ctx->LO);
        {
            var num =(System.Int32)ctx->GetS32(4); var den =(System.Int32)ctx->GetS32(2); if (den == 0) { ctx->LO = (ulong)(num < 0 ? 1L : -1L); ctx->HI = (ulong)num; } else if (num == int.MinValue && den == -1) { ctx->LO = unchecked((ulong)(long)(int)0x80000000); ctx->HI = 0; } else { ctx->LO = (ulong)(num / den); ctx->HI = (ulong)(num % den); }}
        // By the same test, r13 = max(0, word4/size), r5 = max(0, word0/size) and r14 = max(0,
        // word8/size). Example: size 16 and box {40, 8, 100, 70} give outer indices 0..4
        // (r13..r24) and inner indices 2..6 (r5..r14), both inclusive.
        ctx->SetU64(2, (ulong)(((ctx->GetS64(7) < ctx->GetS64(6))) ? 1 : 0));
        if (ctx->GetU64(2) != (ulong)(0u))
        {
            ctx->SetU64(13, (ulong)(ctx->GetU64(6)));
        }
        ctx->SetU64(6, (ulong)(((ctx->GetS64(24) < ctx->GetS64(13))) ? 1 : 0));
        ctx->SetU64(4, (ulong)ctx->LO);
        ctx->SetU64(14, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)(((ctx->GetS64(7) < ctx->GetS64(14))) ? 1 : 0));
        ctx->SetU64(7, (ulong)(((ctx->GetS64(7) < ctx->GetS64(5))) ? 1 : 0));
        if (ctx->GetU64(2) == (ulong)(0u))
        {
            ctx->SetU64(14, (ulong)(ctx->GetU64(0)));
        }
        // The scan is skipped when r24 < r13, that is, when the outer range is empty, and the
        // result stays 0.
        var nl399 = !(ctx->GetU64(6) == (ulong)(0u));
        if (ctx->GetU64(7) == (ulong)(0u))
        {
            ctx->SetU64(5, (ulong)(ctx->GetU64(0)));
        }
        if (!(nl399))
        {
            // matched is set only by a marked, overlapping entry and carries that success out of
            // the three nested loops.
            var matched = false;
            ctx->SetU64(9, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            while (true)
            {
                ctx->SetU64(2, (ulong)(((ctx->GetS64(14) < ctx->GetS64(9))) ? 1 : 0));
                // An empty inner range (r9 > r14) just advances the outer index.
                if (!(ctx->GetU64(2) == (ulong)(0u)))
                {
                    ctx->SetS32(13, (int)(ctx->GetS32(13) + 1));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(25) + 8u)));
                    { long __mul501 = (long)(System.Int32)ctx->GetS32(2) * (long)(System.Int32)ctx->GetS32(2); ctx->LO = (ulong)unchecked((int)(__mul501 & 0xFFFFFFFF)); ctx->HI = (ulong)unchecked((int)(__mul501 >> 32)); ctx->SetS32(11, (int)unchecked((int)(__mul501 & 0xFFFFFFFF)));}
                    { long __mul502 = (long)(System.Int32)ctx->GetS32(13) * (long)(System.Int32)ctx->GetS32(2); ctx->LO = (ulong)unchecked((int)(__mul502 & 0xFFFFFFFF)); ctx->HI = (ulong)unchecked((int)(__mul502 >> 32)); ctx->SetS32(15, (int)unchecked((int)(__mul502 & 0xFFFFFFFF)));}
                    ctx->SetS32(4, (int)(ctx->GetS32(15) + ctx->GetS32(9)));
                    while (true)
                    {
                        var nl400 = ctx->GetS64(4) < 0;
                        ctx->SetU64(2, (ulong)(((ctx->GetS64(4) < ctx->GetS64(11))) ? 1 : 0));
                        // An index that is negative or not below r11 is replaced by r11 - 1, so
                        // the last cell is read instead.
                        if (!(nl400) && !(ctx->GetU64(2) == (ulong)(0u)))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(25) + 12u)));
                        }
                        else
                        {
                            ctx->SetS32(4, (int)(ctx->GetS32(11) + unchecked((int)0xFFFFFFFFu)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(25) + 12u)));
                        }
                        // Cells are 16 bytes, so index << 4 is the byte offset from the base in
                        // header word 12. Words 0 and 4 of a cell are the start and end of its
                        // pointer array.
                        ctx->SetS32(2, (int)ctx->GetU32(4) << 4);
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u)));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                        // Equal start and end means an empty list, and the next inner index is
                        // taken.
                        if (ctx->GetU64(6) == (ulong)(ctx->GetU64(2)))
                        {
                            ctx->SetS32(9, (int)(ctx->GetS32(9) + 1));
                        }
                        else
                        {
                            // r7 becomes 0x7FFF0000 | 0xFFFF = int.MaxValue, the marker compared
                            // with entry word 16. r12 holds box word 0 and r8 holds the array end.
                            ctx->SetS32(7, 2147418112);
                            ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(10)));
                            ctx->SetU64(8, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(7, (ulong)(ctx->GetU64(7) | 65535ul));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
                            while (true)
                            {
                                // Overlap needs four strict comparisons, and any failing one moves
                                // on to the next pointer: box[0] < e[8], e[0] < box[8], box[4] <
                                // e[12] and e[4] < box[12]. Touching edges, such as e[8] equal to
                                // box[0], do not count.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8u)));
                                ctx->SetU64(2, (ulong)(((ctx->GetS64(12) < ctx->GetS64(2))) ? 1 : 0));
                                if (ctx->GetU64(2) == (ulong)(0u))
                                {
                                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 4));
                                }
                                else
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10) + 8u)));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
                                    ctx->SetU64(2, (ulong)(((ctx->GetS64(2) < ctx->GetS64(3))) ? 1 : 0));
                                    if (ctx->GetU64(2) == (ulong)(0u))
                                    {
                                        ctx->SetS32(6, (int)(ctx->GetS32(6) + 4));
                                    }
                                    else
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10) + 4u)));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12u)));
                                        ctx->SetU64(3, (ulong)(((ctx->GetS64(3) < ctx->GetS64(2))) ? 1 : 0));
                                        if (ctx->GetU64(3) == (ulong)(0u))
                                        {
                                            ctx->SetS32(6, (int)(ctx->GetS32(6) + 4));
                                        }
                                        else
                                        {
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10) + 12u)));
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4u)));
                                            ctx->SetU64(2, (ulong)(((ctx->GetS64(2) < ctx->GetS64(3))) ? 1 : 0));
                                            if (ctx->GetU64(2) == (ulong)(0u))
                                            {
                                                ctx->SetS32(6, (int)(ctx->GetS32(6) + 4));
                                            }
                                            else
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 16u)));
                                                var nl404 = !(ctx->GetU64(2) == (ulong)(ctx->GetU64(7)));
                                                // r16 records each entry that passes the overlap
                                                // test before the marker check. When no entry
                                                // carries the marker, the result is therefore the
                                                // last overlapping entry seen.
                                                ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
                                                if (!(nl404))
                                                {
                                                    // A marked entry ends the whole search, with r2
                                                    // holding it and matched breaking the outer loops.
                                                    ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
                                                    matched = true;
                                                    break;
                                                }
                                                ctx->SetS32(6, (int)(ctx->GetS32(6) + 4));
                                            }
                                        }
                                    }
                                }
                                // r6 walks the pointer array 4 bytes at a time and stops at the
                                // end pointer r8; the empty case was excluded above, so the first
                                // pointer is always read.
                                if (ctx->GetU64(6) == (ulong)(ctx->GetU64(8)))
                                {
                                    break;
                                }
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
                            }
                            if (matched)
                            {
                                break;
                            }
                            ctx->SetS32(9, (int)(ctx->GetS32(9) + 1));
                        }
                        // Once the inner index passes r14, control returns to the next outer
                        // index.
                        ctx->SetU64(2, (ulong)(((ctx->GetS64(14) < ctx->GetS64(9))) ? 1 : 0));
                        if (!(ctx->GetU64(2) == (ulong)(0u)))
                        {
                            break;
                        }
                        ctx->SetS32(4, (int)(ctx->GetS32(15) + ctx->GetS32(9)));
                    }
                    if (matched)
                    {
                        break;
                    }
                    ctx->SetS32(13, (int)(ctx->GetS32(13) + 1));
                }
                ctx->SetU64(2, (ulong)(((ctx->GetS64(24) < ctx->GetS64(13))) ? 1 : 0));
                if (!(ctx->GetU64(2) == (ulong)(0u)))
                {
                    break;
                }
                ctx->SetU64(9, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            }
        }
        // The result in r2 is r16: the marked entry, else the last overlapping entry, else 0.
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        // Restores register 16 and releases the frame before handing r31 to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Checks eight 24-byte slots starting at r4 + 16 and claims the first whose first word is
    /// zero. A claimed slot gets r5 in its first word and 1 at its offset 20. Then sub_00463750 is
    /// called with the slot's words at offsets 4 and 8 and with 0, after which offset 8 is
    /// rewritten. If all eight slots are taken, nothing is written and r2 ends as 0.
    /// </summary>
    public static unsafe void sub_001ECD80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1ECD80u, ctx, ram)) return;
        // The 64-byte frame saves registers 16, 17 and 18 at +48, +32 and +16, and the return
        // address at +0, since the call below overwrites r31.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFC0u)));
        // r3 points 4 bytes into slot 0, so r3 + 4294967292 (which is -4 after 32-bit wrap) is the
        // slot's first word. r4 counts slots, and r7 = 1 is stored into a claimed slot.
        ctx->SetS32(3, (int)(ctx->GetS32(4) + 20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(16));
        ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(17));
        ctx->SetS32(7, 1);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16u), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), (ulong)ctx->GetU64(31));
        while (true)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967292u)));
            var nl425 = !(ctx->GetU64(2) == (ulong)(0u));
            // The count is bumped before the free test, so after slot 7 it reads 8 and the bottom
            // test exits; each slot is checked at most once.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
            if (!(nl425))
            {
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                ctx->SetU64(16, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4u)));
                ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                // Claims the slot with r5. r16 keeps the slot pointer across the call, and r18 and
                // r17 keep the words at offsets 4 and 8.
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4294967292u), (uint)ctx->GetU32(5));
                ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 16u), (uint)ctx->GetU32(7));
                // The return address points 80 bytes past this routine's entry. sub_00463750 gets
                // r4 = the offset-4 word, r5 = the offset-8 word and r6 = 0.
                ctx->SetU64(31, unchecked(2018768ul));
                ctx->SetU64(5, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                sub_00463750(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(2, (ulong)(((ctx->GetU64(3) < ctx->GetU64(4))) ? 1 : 0));
                if (ctx->GetU64(2) == (ulong)(0u))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                }
                else
                {
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                    while (true)
                    {
                        ctx->SetU64(2, (ulong)(((ctx->GetU64(3) < ctx->GetU64(4))) ? 1 : 0));
                        var nl426 = !(ctx->GetU64(2) == (ulong)(0u));
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                        if (!(nl426))
                        {
                            break;
                        }
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4u)));
                }
                // Offset 8 becomes its reread value minus the old span (offset 8 minus offset 4).
                // Example: 0x1000 and 0x1040, left unchanged by the call, store 0x1040 - 0x40 =
                // 0x1000. This value is also the result in r2.
                ctx->SetS32(3, (int)(ctx->GetS32(17) - ctx->GetS32(18)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 4u), (uint)ctx->GetU32(2));
                // Leaves the slot loop after the first claim, so at most one slot is taken per
                // call.
                break;
            }
            // A signed test of the count against 8 decides whether to continue, and r3 moves 24
            // bytes on to the next slot.
            ctx->SetU64(2, (ulong)(((ctx->GetS64(4) < unchecked((long)0x8uL))) ? 1 : 0));
            var nl368 = !(ctx->GetU64(2) == (ulong)(0u));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 24));
            if (!(nl368))
            {
                break;
            }
        }
        // Restores the three saved registers and the return address, then frees the frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_001DFA00 with r4 and 0, then sub_001ECED0 with r4 and a zeroed three-word stack
    /// record. The result is (record word 4 - word 0) / 4, and record word 0 is passed to
    /// sub_003C0540 when it is nonzero.
    /// </summary>
    public static unsafe void sub_001ECE38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1ECE38u, ctx, ram)) return;
        // The 64-byte frame holds the record at +0..+11, the return address at +32 and register 16
        // at +48. r16 keeps the r4 argument across both calls.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFC0u)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), (System.Runtime.Intrinsics.Vector128<uint>)ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32u), (ulong)ctx->GetU64(31));
        ctx->SetU64(31, unchecked(2018896ul));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        sub_001DFA00(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // The record words are cleared before sub_001ECED0 receives the record's address in r5.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), (uint)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), (uint)ctx->GetU32(0));
        ctx->SetU64(31, unchecked(2018920ul));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8u), (uint)ctx->GetU32(0));
        sub_001ECED0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4u)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
        // Count = ((end - start) << 14) >> 16 with an arithmetic shift, that is, the byte span
        // divided by 4 from its low 18 bits, sign-extended. Example: start 0x1000 and end 0x1010
        // give 16 << 14 = 262144, and >> 16 gives 4.
        ctx->SetS32(2, (int)(ctx->GetS32(6) - ctx->GetS32(3)));
        ctx->SetS32(2, (int)ctx->GetU32(2) << 14);
        ctx->SetU64(3, (ulong)(((ctx->GetU64(5) < ctx->GetU64(6))) ? 1 : 0));
        var nl393 = ctx->GetU64(3) == (ulong)(0u);
        ctx->SetS32(16, (int)ctx->GetS32(2) >> 16);
        if (!(nl393))
        {
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 4));
            while (true)
            {
                ctx->SetU64(2, (ulong)(((ctx->GetU64(5) < ctx->GetU64(6))) ? 1 : 0));
                if (ctx->GetU64(2) == (ulong)(0u))
                {
                    break;
                }
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 4));
            }
        }
        // Record word 0 is reread for the nonzero test. The count lives in saved register 16, so
        // r2 can be reloaded from it after sub_003C0540.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
        var nl397 = ctx->GetU64(4) == (ulong)(0u);
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        if (!(nl397))
        {
            ctx->SetU64(31, unchecked(2019004ul));
            sub_003C0540(ctx, ram);
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        }
        // Restores the return address and register 16, then releases the 64-byte frame.
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
