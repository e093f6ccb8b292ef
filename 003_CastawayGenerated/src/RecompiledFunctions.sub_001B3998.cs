/*
 * Runs a routine against an emulated register context and byte RAM. It saves r16–r22 and r31 in a
 * 192-byte stack frame and sign-extends its byte and halfword arguments. Depending on a flag bit
 * and the byte argument, it reads one of 11 words from a table in RAM and switches on it, or hands
 * control to RuntimeDispatcher.JumpIndirect. Most cases leave a code in r18 and a value in r19,
 * then walk a circular linked list headed at r17 + 14476, calling sub_001B2DA8 on each node and
 * sub_001B4520 on matches. If any sub_001B4520 call there returns nonzero, an object stored at
 * 0x490000 + 0x292C is created on first use and passed to sub_002737C8.
 */
namespace Castaway.Generated;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in r4 (kept in r17 for the whole routine), r5 (low byte selects the case),
    /// r6 (low halfword) and r7 (object holding the flag word at +0xE4). Register 0 reads as zero,
    /// so every "x + r0" below is a plain copy.
    /// </summary>
    public static unsafe void sub_001B3998(CpuContext* ctx, byte* ram)
    {
        // 1784216 is 0x1B3998, the number in the method name. When CheckEntry returns true, the
        // method returns before the stack or any register is touched.
        if (RuntimeDispatcher.CheckEntry(1784216u, ctx, ram)) return;
        // 0xFFFFFF40 is -192, which opens the frame that the +192 near the end releases. Every
        // stack offset used here lies inside those 192 bytes.
        ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF40));
        // A left shift followed by an arithmetic right shift by the same amount sign-extends the
        // low part. For example, a low halfword of 0xFFFF becomes -1.
        ctx->SetS32(6, (int)ctx->GetU32(6) << (int)16);
        // The saves are interleaved with argument setup, but each of r16–r22 is stored before its
        // first write. Any reordering must keep each save ahead of that write.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000B0, ctx->GetVec(16));
        ctx->SetS32(5, (int)ctx->GetU32(5) << (int)24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x000000A0, ctx->GetVec(17));
        ctx->SetS32(16, ctx->GetS32(6) >> (int)16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000090, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000080, ctx->GetVec(19));
        ctx->SetS32(5, ctx->GetS32(5) >> (int)24);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000060, ctx->GetVec(21));
        // r18 starts at 0, r19 at the sign-extended halfword, r21 at r7 and r22 at 0. Cases may
        // change r18 and r19 before the list walk passes them to sub_001B2DA8.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000070, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
        // r31 must be saved because every call below loads it with a return address. It is
        // restored just before OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000040, ctx->GetU64(31));
        // These three steps isolate bit 1 of the word at r7+0xE4. For example, 0x6 shifts to 0x3,
        // and masking with 1 gives 1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 0x000000E4));
        ctx->SetS32(2, ctx->GetS32(2) >> (int)1);
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        bool c1617 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        bool skipList = false;
        // With the bit clear, only byte arguments 3 and 6 continue. Any other value goes straight
        // to the epilogue without the table or the list walk.
        if (!c1617)
        {
            ctx->SetS32(2, 3);
            bool c1618 = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(2, 6);
            if (!c1618 && !(ctx->GetU64(5) == ctx->GetU64(2)))
            {
                // Every path that sets skipList reloads r16 itself, because the r16 restore at the
                // end of the list-walk block is skipped.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000B0));
                skipList = true;
            }
        }
        if (!skipList)
        {
            // The index is the byte argument minus 1, sign-extended again as a byte. The unsigned
            // test below rejects negatives: argument 0 gives -1, which fails "< 11", so nothing is
            // dispatched and the list walk still runs. Argument 3 gives index 2.
            ctx->SetS32(2, ctx->GetS32(5) + unchecked((int)0xFFFFFFFF));
            ctx->SetS32(2, (int)ctx->GetU32(2) << (int)24);
            ctx->SetS32(5, ctx->GetS32(2) >> (int)24);
            ctx->SetU64(3, (ulong)((ctx->GetU64(5) < 11UL) ? 1 : 0));
            bool c1619 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 4915200);
            if (!c1619)
            {
                // The table word is read from 4915200 + 25200 + 4 × index. For index 2, that is
                // 4940400 + 8 = 4940408.
                ctx->SetS32(3, (int)ctx->GetU32(5) << (int)2);
                ctx->SetS32(2, ctx->GetS32(2) + 25200);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                // Each label is a code address just past this routine's entry; 1784372 is 156
                // beyond 1784216. A word matching no label goes to the default.
                switch (ctx->GetU32(4))
                {
                    case 1784372:
                    {
                        // Calls sub_001B4520 with (r17, r16, 1, 1), reloads r16 and skips the list
                        // walk.
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(6, 1);
                        ctx->SetU64(31, 1784392UL);
                        ctx->SetS32(7, 1);
                        sub_001B4520(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000B0));
                        skipList = true;
                        break;
                    }
                    case 1784400:
                    {
                        // Only sets code 5 for the list walk.
                        ctx->SetS32(18, 5);
                        break;
                    }
                    case 1784408:
                    {
                        // In 32 bits, 5308416 + 0xFFFFA6A0 wraps to 5285536. The later offsets
                        // 0xFFFFA6AC and 0xFFFFA684 likewise give 5285548 and 5285508.
                        ctx->SetS32(2, 5308416);
                        ctx->SetS32(18, 4);
                        ctx->SetU64(31, 1784424UL);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)0xFFFFA6A0)));
                        sub_001C96A0(ctx, ram);
                        ctx->SetS32(2, 5308416);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        // The object at 5285548 points, through its +0xC4 word, to a table. The
                        // entry's signed halfword at +0x88 is added to object + 196 to form r4,
                        // and the word at +0x8C is the function that is called.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)0xFFFFA6AC)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x000000C4));
                        ctx->SetS32(4, ctx->GetS32(4) + 196);
                        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000088));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000008C));
                        uint t87_50 = ctx->GetU32(6);
                        ctx->SetU64(31, 1784460UL);
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                        RuntimeDispatcher.CallIndirect(t87_50, ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 1784472UL);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        // Calls sub_001B3E98 with (r17, r16) and gets a pointer back in r2.
                        sub_001B3E98(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        // sub_001B49C0 runs only if all of these hold: the pointer is non-null,
                        // its +0xC word is non-null, that word's +0x14 field equals 1, and the
                        // signed halfword at the pointer is none of 102, 473 or 474.
                        bool c1620 = ctx->GetU64(4) == ctx->GetU64(0);
                        if (!c1620)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x0000000C));
                            bool c1621 = ctx->GetU64(2) == ctx->GetU64(0);
                            if (!c1621)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000014));
                                ctx->SetS32(2, 1);
                                if (ctx->GetU64(3) == ctx->GetU64(2))
                                {
                                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                                    ctx->SetS32(2, 102);
                                    // r2 is reloaded with the next constant between each compare
                                    // and its branch. Each compare therefore uses the value set
                                    // just before it.
                                    bool c1622 = ctx->GetU64(3) == ctx->GetU64(2);
                                    ctx->SetS32(2, 473);
                                    if (!c1622)
                                    {
                                        bool c1623 = ctx->GetU64(3) == ctx->GetU64(2);
                                        ctx->SetS32(2, 474);
                                        if (!c1623)
                                        {
                                            bool c1624 = ctx->GetU64(3) == ctx->GetU64(2);
                                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                            if (!c1624)
                                            {
                                                ctx->SetU64(31, 1784552UL);
                                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                                sub_001B49C0(ctx, ram);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                    case 1784560:
                    {
                        ctx->SetS32(2, 5308416);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)0xFFFFA6AC)));
                        // Sets code 2, then makes an indirect call through the +0x90/+0x94 table
                        // entry with r5 = r16.
                        ctx->SetS32(18, 2);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x000000C4));
                        ctx->SetS32(4, ctx->GetS32(4) + 196);
                        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x00000090));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000094));
                        uint t87_71 = ctx->GetU32(6);
                        ctx->SetU64(31, 1784600UL);
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                        RuntimeDispatcher.CallIndirect(t87_71, ctx, ram);
                        break;
                    }
                    case 1784608:
                    {
                        ctx->SetS32(2, 5308416);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)0xFFFFA684)));
                        ctx->SetU64(31, 1784628UL);
                        ctx->SetS32(18, 3);
                        // Calls sub_00255750 with (the word at 5285508, r16). A zero result
                        // reloads r16 and skips the list walk.
                        sub_00255750(ctx, ram);
                        bool c1625 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000B0));
                        if (c1625)
                        {
                            skipList = true;
                            break;
                        }
                        // r16 is replaced by the result's +0xEC object. The restore at the end of
                        // the list-walk block puts the saved value back.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x000000EC));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000090));
                        bool c1626 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        // When the +0x90 word is zero, it is filled from sub_00254718(+0x80 word,
                        // object) and then read back from memory.
                        if (!c1626)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000080));
                            ctx->SetU64(31, 1784664UL);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00254718(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00000090, ctx->GetU32(2));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000090));
                        }
                        // r19 becomes the +0x1C word of the object at +0x38. It is used later as
                        // the third argument to sub_001B2DA8.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000038));
                        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000001C));
                        break;
                    }
                    case 1784676:
                    {
                        ctx->SetU64(31, 1784684UL);
                        ctx->SetS32(18, 6);
                        // The result of sub_0024FBC0 is passed to sub_001FC9F0 together with r16.
                        sub_0024FBC0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 1784696UL);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_001FC9F0(ctx, ram);
                        // The value of r16 picks handlerArg: 3 gives 221, 14 gives 131, 5 gives
                        // 231, 7 gives 421 and 13 gives 133.
                        int handlerArg = 0;
                        ctx->SetS32(2, 3);
                        bool c1627 = !(ctx->GetU64(16) == ctx->GetU64(2));
                        ctx->SetS32(2, 14);
                        if (!c1627)
                        {
                            handlerArg = 221;
                        }
                        else
                        {
                            bool c1628 = !(ctx->GetU64(16) == ctx->GetU64(2));
                            ctx->SetS32(2, 5);
                            if (!c1628)
                            {
                                handlerArg = 131;
                            }
                            else
                            {
                                bool c1629 = !(ctx->GetU64(16) == ctx->GetU64(2));
                                ctx->SetS32(2, 7);
                                if (!c1629)
                                {
                                    handlerArg = 231;
                                }
                                else
                                {
                                    bool c1630 = !(ctx->GetU64(16) == ctx->GetU64(2));
                                    ctx->SetS32(2, 13);
                                    if (!c1630)
                                    {
                                        handlerArg = 421;
                                    }
                                    else
                                    {
                                        bool c1631 = !(ctx->GetU64(16) == ctx->GetU64(2));
                                        if (!c1631) handlerArg = 133;
                                    }
                                }
                            }
                        }
                        // Any other r16 leaves handlerArg at 0. That skips the indirect call, but
                        // the list walk still runs with code 6.
                        if (handlerArg == 0) break;
                        ctx->SetS32(2, 5308416);
                        // The indirect call uses the +0x50/+0x54 table entry, with r5 = 2 and r6 =
                        // handlerArg.
                        ctx->SetS32(5, 2);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)0xFFFFA6AC)));
                        ctx->SetS32(6, handlerArg);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x000000C4));
                        ctx->SetS32(4, ctx->GetS32(4) + 196);
                        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x00000050));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000054));
                        uint t87_116 = ctx->GetU32(7);
                        ctx->SetU64(31, 1784860UL);
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                        RuntimeDispatcher.CallIndirect(t87_116, ctx, ram);
                        break;
                    }
                    case 1784868:
                    {
                        // Sets code 7, then passes the sub_0024FBC0 result and r16 to
                        // sub_001FCCE8.
                        ctx->SetU64(31, 1784876UL);
                        ctx->SetS32(18, 7);
                        sub_0024FBC0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 1784888UL);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_001FCCE8(ctx, ram);
                        break;
                    }
                    case 1784896:
                    {
                        // Leaves r18 at 0. The sub_0024FBC0 result and r16 go to sub_0024FCD0.
                        ctx->SetU64(31, 1784904UL);
                        sub_0024FBC0(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 1784916UL);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_0024FCD0(ctx, ram);
                        break;
                    }
                    case 1784924:
                    {
                        // Works like case 1784608 but with code 8. It neither replaces r16 nor
                        // fills +0x90; r19 is read through the +0xEC object's +0x38 word.
                        ctx->SetS32(2, 5308416);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)0xFFFFA684)));
                        ctx->SetU64(31, 1784944UL);
                        ctx->SetS32(18, 8);
                        sub_00255750(ctx, ram);
                        bool c1632 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000B0));
                        if (c1632)
                        {
                            skipList = true;
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x000000EC));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000038));
                        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000001C));
                        break;
                    }
                    case 1784968:
                    {
                        // Calls sub_001B47A0 with (r17, r16, 1), reloads r16 and skips the list
                        // walk.
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 1784984UL);
                        ctx->SetS32(6, 1);
                        sub_001B47A0(ctx, ram);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000B0));
                        skipList = true;
                        break;
                    }
                    // Does nothing, so the list walk runs with r18 = 0 and r19 equal to the
                    // halfword argument.
                    case 1784992:
                        break;
                    default:
                        // Control leaves with the 192-byte frame still open and the saved
                        // registers unrestored.
                        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                        return;
                }
            }
        }
        if (!skipList)
        {
            // The word at r17 + 14476 (0x388C) is the first node. The list is empty when that word
            // equals the head address itself.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000388C));
            ctx->SetS32(3, ctx->GetS32(17) + 14476);
            // Stack slot 0 holds the cursor, which is the next node to visit. Slot 0x10 holds the
            // node or head last handled, and slots 0x20 and 0x30 record the node just processed.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetU32(3));
            bool c1633 = ctx->GetU64(2) == ctx->GetU64(3);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU32(2));
            if (!c1633)
            {
                // r16 is the head, used as the loop's end marker. r20 = 1 is the value copied into
                // r22 when a call succeeds.
                ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(20, 1);
                bool c1635;
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, 1785048UL);
                    // Calls sub_001B2DA8 with (the node's +8 word, r18, r19, r21). A nonzero
                    // return counts as a match.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000008));
                    sub_001B2DA8(ctx, ram);
                    bool c1634 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000));
                    if (!c1634)
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(6, 1);
                        ctx->SetS32(7, 1);
                        // The next link is stored into the cursor before sub_001B4520 runs. The
                        // walk therefore continues from the link as it was read before that call.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000008));
                        ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetU32(3));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetU32(3));
                        ctx->SetU64(31, 1785096UL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU32(2));
                        // Arguments are (r17, the signed halfword at the start of the node's +8
                        // object, 1, 1).
                        sub_001B4520(ctx, ram);
                        // Once any call returns nonzero, r22 stays 1 for the rest of the walk.
                        if (ctx->GetU64(2) != 0UL) ctx->SetU64(22, ctx->GetU64(20));
                    }
                    else
                    {
                        // When there is no match, the cursor simply advances to the node's first
                        // word.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000030, ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000000));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU32(3));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x00000000));
                    // The loop ends when the cursor returns to the head. For a ring head→A→B→head,
                    // sub_001B2DA8 runs for A and then B.
                    c1635 = !(ctx->GetU64(2) == ctx->GetU64(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetU32(16));
                } while (c1635);
            }
            bool c1636 = ctx->GetU64(22) == ctx->GetU64(0);
            // r16 = 4784128 (0x490000). Its +0x292C word holds an object that is created on the
            // first run that needs it.
            ctx->SetS32(16, 4784128);
            if (!c1636)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000292C));
                bool c1637 = ctx->GetU64(2) == ctx->GetU64(0);
                if (c1637)
                {
                    // The object is built by sub_003C03B0(140), then passed through sub_00273678,
                    // and the result is stored for later runs.
                    ctx->SetU64(31, 1785164UL);
                    ctx->SetS32(4, 140);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 1785172UL);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00273678(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0000292C, ctx->GetU32(2));
                }
                // After the OR below, r5 is 0x83350000 with its low 16 bits set to 0xFCBB (64699).
                // r5 is passed with the object to sub_002737C8.
                ctx->SetS32(5, unchecked((int)0x83350000));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0000292C));
                ctx->SetU64(31, 1785192UL);
                ctx->SetU64(5, ctx->GetU64(5) | 64699UL);
                sub_002737C8(ctx, ram);
            }
            // Restores r16, which the walk used as its end marker, on the non-skipped path.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000B0));
        }
        // Restores r17–r22 and r31 from the slots written at entry and then releases the 192
        // bytes. OnReturn receives the restored r31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x000000A0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000090));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000080));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000070));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000040));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
