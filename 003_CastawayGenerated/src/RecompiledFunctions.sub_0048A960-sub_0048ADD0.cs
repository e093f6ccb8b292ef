/*
 * Routines that act on a CpuContext register file and on guest RAM through Ps2Memory, using the
 * MIPS convention: arguments in r4–r7, result in r2, return address in r31 and stack pointer in
 * r29. Each one first asks RuntimeDispatcher.CheckEntry whether to skip its body, and each that
 * returns ends by handing r31 to RuntimeDispatcher.OnReturn. sub_0048A960 and sub_0048AA90 pop a
 * node from a singly linked list whose head word sits at 5963776+25344. They fill that node when a
 * helper succeeds, and push it back when the helper fails. sub_0048AB80 clears a table of 16-byte
 * entries that sub_0048ABB8 walks to make indirect calls, the short wrappers pack arguments into a
 * stack block for sub_00482990, and sub_0048ADD0 copies whole 32-bit words.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    #region sub_48a960 — 0x0048A960

    /// <summary>
    /// Takes a0 (kept in r22), a1 (r20) and a2 (r21). On success it returns in r2 a handle built as
    /// (node &lt;&lt; 4) | (id &amp; 254) | 1, where node is the popped list node and id is the
    /// non-negative r2 from sub_0048A530. For example, node 0x100 and id 5 give 0x1000 | 4 | 1 =
    /// 0x1005; on failure r2 holds a negative code.
    /// </summary>
    public static unsafe void sub_0048A960(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no frame is built and no
        // register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x0048A960, ctx, ram)) return;
        // Opens a 128-byte frame whose slots hold r16–r22 and r31, and every exit reloads them
        // from the same offsets at lbl_004891B8.
        ctx->SetS32(29, (ctx->GetS32(29) + -128));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 96), ctx->GetU64(22));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 80), ctx->GetU64(21));
        ctx->SetU64(22, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 64), ctx->GetU64(20));
        ctx->SetU64(21, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 112), ctx->GetU64(31));
        ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 48), ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 32), ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 16), ctx->GetU64(17));
        var lbl_0048A9B4 = (ctx->GetU64(20) != ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29)), ctx->GetU64(16));

        // A zero a1 is rejected before the list is touched: r2 becomes int.MinValue | 22 and
        // nothing else changes.
        if (!lbl_0048A9B4)
        {
            ctx->SetS32(2, int.MinValue);
            ctx->SetU64(2, (ctx->GetU64(2) | 22));
            goto lbl_004891B8;
        }

        // r31 is set to the address following the call because each routine in this file ends by
        // passing r31 to OnReturn.
        ctx->SetU64(31, 4762024);
        ctx->SetS32(18, 5963776);
        // The r2 left by sub_004894F0 is kept in r19, and every later exit calls sub_00489540 when
        // it is nonzero.
        sub_004894F0(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU64(18) + 25344)));
        var lbl_0048A9E0 = (ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));

        // On a non-empty list the head advances to the word at offset 0 of the node, which unlinks
        // the node now held in r16.
        if (!lbl_0048A9E0)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU64(16))));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(18) + 25344), ctx->GetU32(2));
        }

        // On an empty list there is no node to fill, so the result becomes int.MinValue | 32773.
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            if (ctx->GetU64(19) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 4762068);
                sub_00489540(ctx, ram);
            }

            // r2 is set only after the sub_00489540 call, so that call cannot overwrite the
            // result.
            ctx->SetS32(2, int.MinValue);
            ctx->SetU64(2, (ctx->GetU64(2) | 32773));
            goto lbl_004891B8;
        }

        ctx->SetU64(31, 4762088);
        // The r2 from sub_0048A530 becomes the id in r17, and a negative id counts as failure and
        // is returned as it is.
        sub_0048A530(ctx, ram);
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));

        if (ctx->GetS64(17) >= 0)
        {
            // On success, word 8 of the node gets a1.
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(16) + 8), ctx->GetU32(20));
        }
        else
        {
            // On failure the node is pushed back as the new head: its link gets the old head and
            // its word 4 is cleared, so the list regains the node it lost.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU64(18) + 25344)));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(18) + 25344), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(16)), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(16) + 4), ctx->GetU32(0));
            var lbl_0048AAA0 = (ctx->GetU64(19) != ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));

            if (!lbl_0048AAA0)
            {
                goto lbl_004891B8;
            }

            ctx->SetU64(31, 4762132);
            sub_00489540(ctx, ram);
            // r2 is copied from r17 again because sub_00489540 may change r2.
            ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
            goto lbl_004891B8;
        }

        // Node words 12 and 4 receive a2 and the id, and r6 becomes 4784128 - 22272 = 4761856, the
        // third argument of sub_0048A7B0.
        ctx->SetS32(6, 4784128);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(16) + 12), ctx->GetU32(21));
        ctx->SetS32(6, (ctx->GetS32(6) + -22272));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(16) + 4), ctx->GetU32(17));
        // sub_0048A7B0 gets the id in r4, the original a0 in r5, that address in r6 and the node
        // in r7, and sub_0048A638 then gets the id alone in r4.
        ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 4762172);
        ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0048A7B0(ctx, ram);
        ctx->SetU64(31, 4762180);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0048A638(ctx, ram);
        var lbl_0048AAE0 = (ctx->GetU64(19) != ctx->GetU64(0));
        // The node address shifted left by 4 starts the handle, and the shift is redone after
        // sub_00489540 since r2 may change there.
        ctx->SetS32(2, ((int)ctx->GetU32(16) << 4));

        if (!lbl_0048AAE0)
        {
            goto lbl_00489160;
        }

        ctx->SetU64(31, 4762196);
        sub_00489540(ctx, ram);
        ctx->SetS32(2, ((int)ctx->GetU32(16) << 4));

        /* fall-through */
    lbl_00489160:
        ctx->SetU64(3, (ctx->GetU64(17) & 254));
        // Masking with 254 keeps bits 1–7 of the id and drops bit 0, which the next line forces to
        // 1.
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
        ctx->SetU64(2, (ctx->GetU64(2) | 1));

        /* fall-through */
    lbl_004891B8:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 112)));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 96)));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 80)));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 64)));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 48)));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 32)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 16)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29))));
        // Releases the 128-byte frame only after all saved registers are back, since the reloads
        // address through r29.
        ctx->SetS32(29, (ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    #endregion

    #region sub_48aa90 — 0x0048AA90

    /// <summary>
    /// Follows the pop, fill and push-back pattern of sub_0048A960, with a0 in r21, a1 in r19 and
    /// a2 in r20, but without the sub_004894F0/sub_00489540 pair. It takes the id from sub_0048A4C0
    /// and, on success, calls sub_0048A6B8 and then sub_0048A588. The handle and error codes are
    /// formed as in sub_0048A960.
    /// </summary>
    public static unsafe void sub_0048AA90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048AA90, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -112));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 80), ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 64), ctx->GetU64(20));
        ctx->SetU64(21, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 48), ctx->GetU64(19));
        ctx->SetU64(20, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 96), ctx->GetU64(31));
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 32), ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 16), ctx->GetU64(17));
        var lbl_0048AAE0 = (ctx->GetU64(19) != ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29)), ctx->GetU64(16));

        // A zero a1 returns int.MinValue | 22 without touching the list.
        if (!lbl_0048AAE0)
        {
            ctx->SetS32(2, int.MinValue);
            ctx->SetU64(2, (ctx->GetU64(2) | 22));
            goto lbl_00489190;
        }

        ctx->SetS32(18, 5963776);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU64(18) + 25344)));
        var lbl_0048AB00 = (ctx->GetU64(16) != ctx->GetU64(0));

        // Pops the head node when the list is non-empty.
        if (lbl_0048AB00)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU64(16))));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(18) + 25344), ctx->GetU32(2));
        }

        // An empty list returns int.MinValue | 32773.
        if (ctx->GetU64(16) == ctx->GetU64(0))
        {
            ctx->SetS32(2, int.MinValue);
            ctx->SetU64(2, (ctx->GetU64(2) | 32773));
            goto lbl_00489190;
        }

        ctx->SetU64(31, 4762368);
        // sub_0048A4C0 sees r4–r7 exactly as this routine received them, because none has been
        // written since entry.
        sub_0048A4C0(ctx, ram);
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));

        if (ctx->GetS64(17) >= 0)
        {
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(16) + 8), ctx->GetU32(19));
        }
        else
        {
            // The old head goes through r3 rather than r2, so r2 still holds the negative result
            // from sub_0048A4C0, and the caller receives that value.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU64(18) + 25344)));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(18) + 25344), ctx->GetU32(16));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(16)), ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(16) + 4), ctx->GetU32(0));
            // r31 is reloaded here, so the jump lands past the r31 reload at lbl_00489190.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 96)));
            goto lbl_0048918C;
        }

        ctx->SetS32(6, 4784128);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(16) + 12), ctx->GetU32(20));
        ctx->SetS32(6, (ctx->GetS32(6) + -22272));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(16) + 4), ctx->GetU32(17));
        // sub_0048A6B8 gets the id in r4, a0 in r5, the address 4761856 in r6 and the node in r7.
        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 4762436);
        ctx->SetU64(7, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_0048A6B8(ctx, ram);
        ctx->SetU64(31, 4762444);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0048A588(ctx, ram);
        // Builds the same handle form as sub_0048A960: (node << 4) | (id & 254) | 1.
        ctx->SetS32(2, ((int)ctx->GetU32(16) << 4));
        ctx->SetU64(3, (ctx->GetU64(17) & 254));
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
        ctx->SetU64(2, (ctx->GetU64(2) | 1));

        /* fall-through */
    lbl_00489190:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 96)));

        /* fall-through */
    lbl_0048918C:
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 80)));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 64)));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 48)));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 32)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 16)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    #endregion

    #region sub_48ab80 — 0x0048AB80

    /// <summary>
    /// Zeroes the table pointer word at 4849664+25656 and the count word at +25660. It then calls
    /// sub_0047C480 with r4 = 5963776+25352, r5 = 0 and r6 = 512, which is 32 entries of 16 bytes,
    /// the fixed table size that sub_0048ABB8 walks.
    /// </summary>
    public static unsafe void sub_0048AB80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048AB80, ctx, ram)) return;
        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, 4849664);
        ctx->SetS32(4, 5963776);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(2) + 25656), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(3) + 25660), ctx->GetU32(0));
        ctx->SetS32(4, (ctx->GetS32(4) + 25352));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(6, 512);
        // r31 still holds the caller's value when sub_0047C480 runs, and this routine adds no
        // OnReturn of its own.
        sub_0047C480(ctx, ram);
        return;
    }

    #endregion

    #region sub_48abb8 — 0x0048ABB8

    /// <summary>
    /// Walks a table of 16-byte entries in which word 0 is a function address, word 4 its argument
    /// and word 8 a value put in r28. Each entry with a nonzero word 0 is run through
    /// RuntimeDispatcher.CallIndirect with r4 set to this routine's a1 and r5 set to word 4.
    /// </summary>
    public static unsafe void sub_0048ABB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048ABB8, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 48), ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 64), ctx->GetU64(31));
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 32), ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 16), ctx->GetU64(17));
        var lbl_0048ABF4 = (ctx->GetU64(4) != ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29)), ctx->GetU64(16));

        // When a0 is 0, the table pointer and count come from 4849664+25656/25660, which
        // sub_0048AB80 sets to 0, so right after that reset no entry is visited. Any other a0
        // selects the fixed 32-entry table at 5963776+25352.
        if (!lbl_0048ABF4)
        {
            ctx->SetS32(2, 4849664);
            ctx->SetS32(3, 4849664);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU64(2) + 25656)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU64(3) + 25660)));
        }
        else
        {
            ctx->SetS32(2, 5963776);
            ctx->SetS32(3, 32);
            ctx->SetS32(2, (ctx->GetS32(2) + 25352));
        }

        // r28 is saved in r18 because each call loads an entry's word 8 into r28, and it is put
        // back before returning.
        ctx->SetU64(18, (ctx->GetU64(28) + ctx->GetU64(0)));
        var lbl_0048AC20 = (ctx->GetS64(3) <= 0);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(17, (ctx->GetU64(3) + ctx->GetU64(0)));

        // A count of zero or below skips the loop, and otherwise the loop runs count times: a
        // count of 3 visits base, base+16 and base+32.
        if (!lbl_0048AC20)
        {
        loop_start_0x0048ABF8:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU64(16))));
            var lbl_0048AC10 = (ctx->GetU64(2) == ctx->GetU64(0));

            // An entry with word 0 equal to 0 is skipped but still counts toward the total.
            if (lbl_0048AC10)
            {
                ctx->SetS32(17, (ctx->GetS32(17) + -1));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU64(16) + 8)));
                ctx->SetU64(3, (ctx->GetU64(28) + ctx->GetU64(0)));
                ctx->SetU64(28, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU64(16))));
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                var r_t9 = ctx->GetU32(6);
                ctx->SetU64(31, 4762672);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU64(16) + 4)));
                // Word 0 was captured in r_t9 before r31 and r5 were set, and r31 already holds
                // the address following the call.
                RuntimeDispatcher.CallIndirect(r_t9, ctx, ram);
                ctx->SetS32(17, (ctx->GetS32(17) + -1));
            }

            var lbl_0048AC48 = (ctx->GetU64(17) != ctx->GetU64(0));
            ctx->SetS32(16, (ctx->GetS32(16) + 16));

            if (lbl_0048AC48)
            {
                goto loop_start_0x0048ABF8;
            }
        }

        // r2 receives whatever r28 holds when the loop ends, taken before r28 is restored from
        // r18.
        ctx->SetU64(2, (ctx->GetU64(28) + ctx->GetU64(0)));
        ctx->SetU64(28, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 64)));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 48)));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 32)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 16)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29))));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    #endregion

    #region sub_48ac60 — 0x0048AC60

    /// <summary>
    /// Fills a 16-byte stack block with word 0 = a0 &amp; 0xFFFF, word 4 = a1, word 8 = a2 and word
    /// 12 = 5963776+25864 with bit 29 set. It then calls sub_00482990 with r4 = 1 and r5 pointing
    /// at that block.
    /// </summary>
    public static unsafe void sub_0048AC60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048AC60, ctx, ram)) return;
        ctx->SetS32(2, 5963776);
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        ctx->SetS32(3, 536870912);
        ctx->SetS32(2, (ctx->GetS32(2) + 25864));
        ctx->SetU64(4, (ctx->GetU64(4) & 65535));
        // ORing in 536870912 sets bit 29 of the address 5989640.
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(3)));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(29) + 4), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(29)), ctx->GetU32(4));
        // r5 is replaced by the block address only after a1 has been stored into the block.
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 16), ctx->GetU64(31));
        ctx->SetS32(4, 1);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(29) + 8), ctx->GetU32(6));
        ctx->SetU64(31, 4762776);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(29) + 12), ctx->GetU32(2));
        sub_00482990(ctx, ram);
        // The saved r31 and the 32-byte frame are released once sub_00482990 returns, and r2 is
        // left as that call set it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 16)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    #endregion

    #region sub_48acb0 — 0x0048ACB0

    /// <summary>
    /// Stores a0 and the sign-extended low byte of a1 in a stack block, then calls sub_00482990
    /// with r4 = 3.
    /// </summary>
    public static unsafe void sub_0048ACB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048ACB0, ctx, ram)) return;
        // Shifting left by 24 and then arithmetically right by 24 sign-extends the low byte: a1 =
        // 0x1FF gives -1, while a1 = 0x7F gives 127.
        ctx->SetS32(5, ((int)ctx->GetU32(5) << 24));
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        ctx->SetS32(5, (ctx->GetS32(5) >> 24));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(29)), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(29) + 4), ctx->GetU32(5));
        ctx->SetS32(4, 3);
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 16), ctx->GetU64(31));
        ctx->SetU64(31, 4762836);
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        sub_00482990(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 16)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    #endregion

    #region sub_48ace0 — 0x0048ACE0

    /// <summary>
    /// Stores a0 alone as word 0 of the stack block and calls sub_00482990 with r4 = 4.
    /// </summary>
    public static unsafe void sub_0048ACE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048ACE0, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(29)), ctx->GetU32(4));
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 16), ctx->GetU64(31));
        ctx->SetU64(31, 4762872);
        ctx->SetS32(4, 4);
        sub_00482990(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 16)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    #endregion

    #region sub_48ad08_thunk — 0x0048AD08

    /// <summary>
    /// Raises r29 by 32 before entering sub_0048AD10, which lowers it by 32, so that routine writes
    /// its block and saved r31 at the r29 this one was entered with; r29 ends 32 above its entry
    /// value.
    /// </summary>
    public static unsafe void sub_0048AD08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048AD08, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        sub_0048AD10(ctx, ram);
        return;
    }

    #endregion

    #region sub_48ad10 — 0x0048AD10

    /// <summary>
    /// Fills the block with word 0 = a0, word 4 = a1 and word 8 = a2 &amp; 0xFFFF, then calls
    /// sub_00482990 with r4 = -5.
    /// </summary>
    public static unsafe void sub_0048AD10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048AD10, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        // a1 is copied to r2 first because r5 is overwritten with the block address before a1 is
        // stored.
        ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(6, (ctx->GetU64(6) & 65535));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(29)), ctx->GetU32(4));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 16), ctx->GetU64(31));
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(29) + 4), ctx->GetU32(2));
        ctx->SetS32(4, -5);
        ctx->SetU64(31, 4762936);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(29) + 8), ctx->GetU32(6));
        sub_00482990(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 16)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    #endregion

    #region sub_48ad48 — 0x0048AD48

    /// <summary>
    /// Uses the same block layout as sub_0048AD10 but passes r4 = -6.
    /// </summary>
    public static unsafe void sub_0048AD48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048AD48, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        // a1 is parked in r2 because r5 becomes the block pointer before the store at offset 4.
        ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetU64(6, (ctx->GetU64(6) & 65535));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(29)), ctx->GetU32(4));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 16), ctx->GetU64(31));
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(29) + 4), ctx->GetU32(2));
        ctx->SetS32(4, -6);
        ctx->SetU64(31, 4762992);
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(29) + 8), ctx->GetU32(6));
        sub_00482990(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 16)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    #endregion

    #region sub_48ad90 — 0x0048AD90

    /// <summary>
    /// Stores a0 alone as word 0 of the block and calls sub_00482990 with r4 = 16.
    /// </summary>
    public static unsafe void sub_0048AD90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048AD90, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(29)), ctx->GetU32(4));
        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)ctx->GetU64(29) + 16), ctx->GetU64(31));
        ctx->SetU64(31, 4763048);
        ctx->SetS32(4, 16);
        sub_00482990(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)ctx->GetU64(29) + 16)));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    #endregion

    #region sub_48adc0 — 0x0048ADC0

    /// <summary>
    /// Places 90 in r3 and calls RuntimeDispatcher.Syscall, and leaves untouched whatever registers
    /// that call sets.
    /// </summary>
    public static unsafe void sub_0048ADC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048ADC0, ctx, ram)) return;
        ctx->SetS32(3, 90);
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    #endregion

    #region sub_48add0 — 0x0048ADD0

    /// <summary>
    /// Copies a2 / 4 whole 32-bit words from the address in a1 to the address in a0 in ascending
    /// order, advancing r4 and r5 themselves, and returns 0 in r2.
    /// </summary>
    public static unsafe void sub_0048ADD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0048ADD0, ctx, ram)) return;
        // The logical shift turns the byte count into a word count and drops the remainder: a2 =
        // 10 copies 2 words (8 bytes), and any a2 below 4 copies nothing.
        ctx->SetS32(6, ((int)ctx->GetU32(6) >>> 2));
        var lbl_0048ADE4 = (ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));

        if (!lbl_0048ADE4)
        {
        loop_start_0x0048ADE8:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)ctx->GetU64(5))));
            ctx->SetS32(7, (ctx->GetS32(7) + 1));
            ctx->SetS32(5, (ctx->GetS32(5) + 4));
            // The index is raised before the unsigned compare, so the loop body runs exactly count
            // times.
            ctx->SetU64(2, (ctx->GetU64(7) < ctx->GetU64(6) ? 1UL : 0UL));
            Ps2Memory.Write32(ctx, ram, ((uint)ctx->GetU64(4)), ctx->GetU32(3));
            ctx->SetS32(4, (ctx->GetS32(4) + 4));
            var lbl_0048AE0C = (ctx->GetU64(2) != ctx->GetU64(0));

            if (lbl_0048AE0C)
            {
                goto loop_start_0x0048ADE8;
            }
        }

        // r2 is 0 on every path, including when no word is copied.
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    #endregion
}
