/*
 * Two routines that run on the guest CPU state in ctx and on guest memory reached through
 * Ps2Memory, following the MIPS register convention: r4 and r5 carry arguments, r2 carries the
 * result, r29 is the stack pointer, r31 the return address, and register 0 reads as zero.
 * sub_00223298 detaches the object in r5 from the structure in r4. It clears a table slot, unlinks
 * the object from a singly linked chain, strips its index from a halfword array, and erases two
 * values obtained through function pointers from two word arrays. sub_002234D0 walks a chain with
 * the same layout (head word at +40, link at +184) and passes a small on-stack record for
 * qualifying nodes to sub_00255790. Both save the callee-saved registers they use on the guest
 * stack and restore them before RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Kept in r18 and r19 for the whole body: the structure (r4) and the object (r5). Nothing is
    /// changed unless the object's own table slot points back to it.
    /// </summary>
    public static void sub_00223298(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry as handled, the method returns at once, before any
        // register or stack change.
        if (RuntimeDispatcher.CheckEntry(0x00223298, ctx, ram)) return;
        // Opens a 112-byte frame and saves r16–r21 as 128-bit values and r31 as 64 bits, in slots
        // that are read back only at the end.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        // Adding register 0 copies a value, so r18 becomes the structure and r19 the object.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        // The object's index is a signed halfword at +192, and it stays in r20 for the
        // halfword-array search below.
        ctx->SetS32(20, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(19) + 192)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8328)));
        // The index is 1-based: for index 3 the slot is (3−1)·4 = 8 bytes past the table base read
        // from +8328, and index 1 selects the first word.
        ctx->SetS32(3, ctx->GetS32(20) + -1);
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // If the slot holds anything other than this object, the whole body is skipped and only
        // the saved registers are restored.
        var branchCond0 = ctx->GetU64(4) != ctx->GetU64(19);
        // r16 is restored here for the skip path; the main path overwrites it and restores it
        // again before leaving.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        if (!branchCond0)
        {
            // The slot is cleared first. The search then starts from the head word at +40, with r3
            // = 0 as "no previous node".
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 40)));
            ctx->SetS32(17, ctx->GetS32(18) + 8256);
            var branchTaken0 = true;
            // r17 and r21 point at two begin/end word pairs, at +8256 and +8240, which the later
            // loops use.
            ctx->SetS32(21, ctx->GetS32(18) + 8240);
            if (branchTaken0) goto block3;
            // Each node's link to the next node is the word at +184; r3 trails one node behind r2.
            block2:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 184)));
            block3:
            var branchCond1 = ctx->GetU64(2) == ctx->GetU64(0);
            // If the chain ends without reaching the object, no link is rewritten and only the
            // halfword array is prepared.
            if (branchCond1)
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8256)));
            }
            else
            {
                var branchCond2 = ctx->GetU64(2) == ctx->GetU64(19);
                if (!branchCond2)
                {
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    goto block2;
                }
                // With a previous node, that node's link is pointed past the object. With none,
                // the object is the head and is handled by the next test.
                var branchCond3 = ctx->GetU64(3) == ctx->GetU64(0);
                if (branchCond3)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 40)));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 184)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 184, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 40)));
                }
                // If the head word at +40 is the object, it is replaced by the object's own link.
                var branchCond4 = ctx->GetU64(19) != ctx->GetU64(2);
                if (branchCond4)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 44)));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 184)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 40, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 44)));
                }
                // The word at +44 tracks the last node, so if it names the object it falls back to
                // the previous node (0 when the chain becomes empty).
                var branchCond5 = ctx->GetU64(19) == ctx->GetU64(2);
                if (branchCond5)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 44, ctx->GetU32(3));
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8256)));
            }
            // Scans halfwords from the pointer in r16 up to the end pointer at r17+4. The end is
            // reloaded on every pass because matches shrink it.
            while (true)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                var branchCond6 = ctx->GetU64(16) != ctx->GetU64(2);
                if (!branchCond6)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 80)));
                    break;
                }
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                var branchNotTaken0 = ctx->GetU64(2) != ctx->GetU64(20);
                // Entries that differ from the object's index are stepped over, 2 bytes at a time.
                if (branchNotTaken0)
                {
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 2));
                    continue;
                }
                // On a match, sub_00463750 is called only when entries follow it, with r4 = the
                // match, r5 = the next entry and r6 = the bytes from there to the end. For begin
                // b, end b+6 and a match at b+2, the count is 2.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                ctx->SetS32(5, ctx->GetS32(16) + 2);
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
                var branchCond7 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                if (branchCond7)
                {
                    ctx->SetU64(31, 0x00223378);
                    ctx->SetS32(6, (int)(ctx->GetS32(6) - ctx->GetS32(5)));
                    sub_00463750(ctx, ram);
                }
                // The end pointer drops by one halfword and r16 does not advance, so the entry now
                // at the same address is tested next.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + -2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
            }
            // The descriptor pointer at the object's +80 supplies a signed offset at +16 and a
            // target at +20. The target is called with r4 = object + offset.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
            var callTarget0 = ctx->GetU32(2);
            ctx->SetU64(31, 0x00223398);
            ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(callTarget0, ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            // A nonzero result is looked for in the word array whose begin/end pair sits at
            // +8272/+8276. Zero skips that search.
            var branchCond8 = ctx->GetU64(5) != ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(18) + 8272);
            if (branchCond8)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8272)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                var branchCond9 = ctx->GetU64(4) != ctx->GetU64(2);
                ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
                if (branchCond9)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    // Words are compared one at a time until the end pointer is reached. Only the
                    // first equal word is acted on.
                    while (true)
                    {
                        var branchCond10 = ctx->GetU64(2) != ctx->GetU64(5);
                        if (branchCond10)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                        }
                        else
                        {
                            // The call is made only when words follow the match, with r4 = the
                            // match, r5 = match+4 and r6 = the bytes remaining.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                            ctx->SetS32(5, ctx->GetS32(4) + 4);
                            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
                            var branchCond11 = ctx->GetU64(2) != ctx->GetU64(0);
                            if (branchCond11)
                            {
                                ctx->SetU64(31, 0x002233DC);
                                ctx->SetS32(6, (int)(ctx->GetS32(6) - ctx->GetS32(5)));
                                sub_00463750(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                            }
                            // The end pointer shrinks by 4 and the loop exits, so at most one
                            // occurrence is removed per array.
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + -4));
                            var branchTaken2 = true;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                            if (branchTaken2) break;
                        }
                        // r2 holds the current end here, so r4 == end finishes the scan without a
                        // match.
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 4));
                        var branchCond12 = ctx->GetU64(4) != ctx->GetU64(2);
                        if (!branchCond12) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    }
                }
            }
            // r3 was reused above, so the descriptor is read again. Its offset at +8 and target at
            // +12 give the second call, handled the same way against the pair at +8288/+8292.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 80)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
            var callTarget1 = ctx->GetU32(2);
            ctx->SetU64(31, 0x0022340C);
            ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(callTarget1, ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            var branchCond13 = ctx->GetU64(5) != ctx->GetU64(0);
            if (!branchCond13)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8240)));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(18) + 8288);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8288)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                var branchCond14 = ctx->GetU64(4) != ctx->GetU64(2);
                ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
                if (branchCond14)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    while (true)
                    {
                        var branchCond15 = ctx->GetU64(2) != ctx->GetU64(5);
                        if (branchCond15)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                        }
                        else
                        {
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                            ctx->SetS32(5, ctx->GetS32(4) + 4);
                            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1 : 0));
                            var branchCond16 = ctx->GetU64(2) != ctx->GetU64(0);
                            if (branchCond16)
                            {
                                ctx->SetU64(31, 0x00223454);
                                ctx->SetS32(6, (int)(ctx->GetS32(6) - ctx->GetS32(5)));
                                sub_00463750(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                            }
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + -4));
                            var branchTaken3 = true;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
                            if (branchTaken3) break;
                        }
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 4));
                        var branchCond17 = ctx->GetU64(4) != ctx->GetU64(2);
                        if (!branchCond17) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    }
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8240)));
            }
            // Scans the array at +8240 from its begin pointer, with r21+4 as the end, which is
            // reloaded each step. On any entry equal to the object, it calls sub_00255190 with r4
            // = structure and r5 = object, then restarts from the begin pointer.
            while (true)
            {
                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                var found = false;
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
                    // The end test comes before the read, so an empty array calls nothing.
                    if (ctx->GetU64(3) == ctx->GetU64(2)) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    var branchCond18 = ctx->GetU64(2) != ctx->GetU64(19);
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                    if (!branchCond18)
                    {
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002234A0);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_00255190(ctx, ram);
                    // r4 = 1 marks that a call was made. Only a complete pass with r4 still 0
                    // leaves the loop.
                    ctx->SetS32(4, 1);
                }
                var branchCond19 = ctx->GetU64(4) != ctx->GetU64(0);
                if (!branchCond19) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8240)));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        }
        // Restores the registers saved in the prologue from the same offsets, pops 112 bytes, and
        // hands r31 to the dispatcher as the return address.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a structure in r4 (kept in r20) and a word read from a fixed guest address (kept in
    /// r19). It always returns r2 = 1, whether or not the chain at +40 is empty.
    /// </summary>
    public static void sub_002234D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002234D0, ctx, ram)) return;
        // Opens a 144-byte frame. Offsets 0–2 and 32–34 hold byte records, and 48 and up hold the
        // saved registers.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -144));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        // The unsigned addend wraps in 32 bits, so the word read is at 5308416 − 22880 = 5285536.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944416u)));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetU64(31, 0x00223500);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // Both calls receive r19 in r4, and r19 is still used afterwards for the bounds at +16 and
        // +20.
        sub_001E4378(ctx, ram);
        ctx->SetU64(31, 0x00223508);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_001E4380(ctx, ram);
        // An empty chain (head 0) goes straight to the return with r2 = 1.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 40)));
        var branchCond20 = ctx->GetU64(18) != ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        if (branchCond20)
        {
            // Builds a 3-byte record at sp+0..2 from the node's words at +196 and +200, each
            // shifted arithmetically right by 4, plus the low byte of the word at +224.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 196)));
            while (true)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 200)));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 224)));
                ctx->SetS32(4, ctx->GetS32(4) >> 4);
                // A value is kept only if it fits a signed byte. For example, 2608 >> 4 = 163
                // sign-extends back as −93 ≠ 163, so 0 is stored instead, while 2032 >> 4 = 127 is
                // kept.
                ctx->SetS32(3, (int)(ctx->GetU32(2) << 24));
                ctx->SetS32(3, ctx->GetS32(3) >> 24);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(2));
                var branchCond21 = ctx->GetU64(3) != ctx->GetU64(2);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1, (byte)ctx->GetU32(4));
                if (branchCond21)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)ctx->GetU32(0));
                }
                // The second byte gets the same check by reading it back and sign-extending it.
                ctx->SetZ32(2, (uint)(uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 1)));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
                ctx->SetS32(2, ctx->GetS32(2) >> 24);
                var branchCond22 = ctx->GetU64(2) != ctx->GetU64(4);
                if (branchCond22)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1, (byte)ctx->GetU32(0));
                }
                // The third byte is stored without a range check.
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2, (byte)ctx->GetU32(5));
                // On the first pass, r16 starts at the node itself and block46 is skipped.
                var branchTaken4 = true;
                ctx->SetU64(16, ctx->GetU64(18) + ctx->GetU64(0));
                if (branchTaken4) goto block47;
                // block46 repeats the two calls for the current r16 and takes the result as the
                // new r16, so the walk advances along whatever chain sub_00255750 reports.
                block46:
                ctx->SetU64(31, 0x00223568);
                ctx->SetS32(5, 26);
                sub_00215868(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
                ctx->SetU64(31, 0x00223574);
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                sub_00255750(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                block47:
                ctx->SetS32(17, ctx->GetS32(16) + 132);
                ctx->SetS32(5, 26);
                ctx->SetU64(31, 0x00223588);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00215868(ctx, ram);
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(31, 0x00223594);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 180));
                sub_00255750(ctx, ram);
                // A nonzero result continues the walk. It stops at the first r16 whose query gives
                // zero.
                var branchCond23 = ctx->GetU64(2) != ctx->GetU64(0);
                if (branchCond23)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    goto block46;
                }
                // r3 is loaded with the first record byte before the test, and block33 uses it.
                var branchCond24 = ctx->GetU64(16) != ctx->GetU64(18);
                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                if (!branchCond24) goto block33;
                // If the walk left the node, the same kind of record is built for the object it
                // ended on at sp+32..34, and control goes straight to the next chain node without
                // calling sub_00255790.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 196)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 200)));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 224)));
                ctx->SetS32(4, ctx->GetS32(4) >> 4);
                ctx->SetS32(3, (int)(ctx->GetU32(2) << 24));
                ctx->SetS32(3, ctx->GetS32(3) >> 24);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 32, (byte)ctx->GetU32(2));
                var branchCond25 = ctx->GetU64(3) != ctx->GetU64(2);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 33, (byte)ctx->GetU32(4));
                if (branchCond25)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 32, (byte)ctx->GetU32(0));
                }
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 33));
                var branchCond26 = ctx->GetU64(2) != ctx->GetU64(4);
                if (branchCond26)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 33, (byte)ctx->GetU32(0));
                }
                ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                var branchTaken5 = true;
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 34, (byte)ctx->GetU32(5));
                if (branchTaken5) goto block38;
                block33:
                var branchCond27 = ctx->GetS64(3) <= 0L;
                ctx->SetS32(2, 1);
                if (!branchCond27)
                {
                    // The first byte must be below the word at r19+16 minus 1. With a bound of 10
                    // it must be 1–8, and a byte zeroed by the range check always fails.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 16)));
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                    var branchCond28 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetZ32(2, (uint)(uint)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 1)));
                    if (branchCond28)
                    {
                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
                        ctx->SetS32(3, ctx->GetS32(2) >> 24);
                        // The second byte must likewise be positive and below the word at r19+20
                        // minus 1.
                        var branchCond29 = ctx->GetS64(3) <= 0L;
                        ctx->SetS32(2, 1);
                        if (branchCond29) goto block31;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 20)));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                        var branchCond30 = ctx->GetU64(2) != ctx->GetU64(0);
                        // r2 is cleared before the branch, so passing the last test reaches
                        // block31 with 0, and falling through resets it to 1.
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (branchCond30) goto block31;
                    }
                    ctx->SetS32(2, 1);
                }
                block31:
                var branchCond31 = ctx->GetU64(2) != ctx->GetU64(0);
                if (!branchCond31)
                {
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x00223644);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_00255790(ctx, ram);
                }
                block38:
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 184)));
                var branchCond32 = ctx->GetU64(18) != ctx->GetU64(0);
                if (!branchCond32) break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 196)));
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        }
        // The result is 1 on every path. The saved registers then come back from the frame before
        // the 144-byte pop.
        ctx->SetS32(2, 1);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
