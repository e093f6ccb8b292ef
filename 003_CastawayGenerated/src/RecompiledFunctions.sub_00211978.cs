/*
 * Builds two 16-byte records from the argument in r4 and takes a signed coordinate pair from the
 * first one. It then tries up to four offsets from two fixed tables, stopping at the first offset
 * that passes a bounds check, a chain lookup, an indirect call with code 0x1A and a halfword
 * match. r22 records whether such a match was found. A walk over the items reachable through
 * sp+0x20 then sets or clears bit 8 of each item's halfword, and makes an indirect call with code
 * 0x19 whenever that bit changes.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled functions for func_00211978.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>func_00211978 at 0x211978</summary>
    public static unsafe void sub_00211978(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this address, the whole body is
        // skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x211978, ctx, ram)) return;
        // r29 serves as the stack pointer. The 0xE0-byte frame holds records at 0x00 and 0x10,
        // walk state at 0x20, base coordinates at 0x30 and 0x34, r31 at 0x40 and saved registers
        // from 0x50 to 0xD0. The epilogue reads back the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -0xE0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(23));
        // r23 keeps the argument because r4 is overwritten by every call.
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xB0, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xA0, ctx->GetVec(19));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetVec(20));
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetVec(21));
        // r18 is the offset index and r22 is the match flag; both start at 0. Adding r0 twice is
        // used as a zero.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(30));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xD0, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0xC0, ctx->GetVec(17));
        // Each call below is preceded by storing in r31 the address it returns to, so the caller's
        // r31 is kept here and reloaded before OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetU64(31));
        ctx->SetU64(31, 0x2119BC);
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00253ED0(ctx, ram);
        // The second record at sp+0x10 comes from the same argument. Its first two bytes are
        // overwritten on each pass before it goes to sub_00255790.
        ctx->SetS32(4, ctx->GetS32(29) + 0x10);
        ctx->SetU64(31, 0x2119C8);
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        sub_00253ED0(ctx, ram);
        // Byte 0 is sign-extended directly. Byte 1 is zero-extended and then sign-extended by the
        // shift pair below, so both bases lie in -128..127.
        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(3, 0x510000);
        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1));
        ctx->SetS32(30, ctx->GetS32(29) + 0x20);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetU32(2));
        ctx->SetS32(2, 0x510000);
        ctx->SetS32(4, (int)ctx->GetU32(4) << 24);
        // 0x510000 + 0xFFFFA6A0 wraps in 32-bit arithmetic to an address below 0x510000. The words
        // at +0x10 and +0x14 of the loaded pointer bound x and y.
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6A0));
        ctx->SetS32(4, ctx->GetS32(4) >> 24);
        ctx->SetS32(2, 0x490000);
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFA684));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x34, ctx->GetU32(4));
        // r21 walks the table at 0x4927C8 by 8 bytes per pass. r18*4 indexes the table at
        // 0x4927F0, also 8 bytes per pass, since r18 steps by 2.
        ctx->SetS32(21, ctx->GetS32(2) + 0x27C8);

        // r18 takes the values 0, 2, 4 and 6, so there are at most four passes. A match leaves
        // early through break.
        while (true)
        {
            ctx->SetS32(4, 0x490000);
            ctx->SetS32(3, (int)ctx->GetU32(18) << 2);
            ctx->SetS32(2, ctx->GetS32(4) + 0x27F0);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x30));
            ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x34));
            // Each sum is truncated to a byte and written over the record; for example, base 5
            // with offset -1 writes 4. x is then re-sign-extended for the signed compares below.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x10, (byte)ctx->GetU32(4));
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(3, (int)ctx->GetU32(4) << 24);
            ctx->SetS32(5, (int)ctx->GetU32(2) << 24);
            ctx->SetS32(3, ctx->GetS32(3) >> 24);
            // r2 ends as 0 only when 0 < x < W-1 and 0 < y < H-1, where W and H are the words at
            // r20+0x10 and r20+0x14. With W = 10, x must be 1..8. Every other path leaves r2 = 1
            // through the l5e4 default.
            bool l59c = ctx->GetS64(3) <= 0;
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x11, (byte)ctx->GetU32(2));
            bool l5e4 = false;
            if (!l59c)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x10));
                ctx->SetS32(2, ctx->GetS32(2) + -0x1);
                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL);
                bool l5b8 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(5) >> 24);
                if (!l5b8)
                {
                    bool l5c4 = ctx->GetS64(3) <= 0;
                    ctx->SetS32(2, 0x1);
                    if (!l5c4)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x14));
                        ctx->SetS32(2, ctx->GetS32(2) + -0x1);
                        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1UL : 0UL);
                        l5e4 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                }
            }
            if (!l5e4)
            {
                ctx->SetS32(2, 0x1);
            }
            // A nonzero r2 means the position is out of range, so the pass only advances r18.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(18, ctx->GetS32(18) + 0x2);
            }
            else
            {
                // sub_00255790 receives r19 and the patched record. Its result goes with r19 to
                // sub_00255750, whose result starts the chain in r16.
                ctx->SetS32(5, ctx->GetS32(29) + 0x10);
                ctx->SetU64(31, 0x211A88);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00255790(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x211A94);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00255750(ctx, ram);
                bool l68c = true;
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // l68c is always true, so the chain is entered at its test and the advance step is
                // skipped on first entry.
                if (l68c) goto L_0x211b1c;

                // The advance step is reached only when the current element has bit 2 set.
                // sub_00253678(r16, 0) supplies the next element.
                L_0x211aa8:
                ctx->SetU64(31, 0x211AA8);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00253678(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));

                // A null r16 ends the chain with no match. r17 is computed even for null but is
                // used only when r16 is nonnull.
                L_0x211b1c:
                bool l734 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetS32(17, ctx->GetS32(16) + 0x84);
                if (!l734)
                {
                    ctx->SetS32(5, 0x8);
                    ctx->SetU64(31, 0x211AC0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00215868(ctx, ram);
                    ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(3, (int)ctx->GetU32(3) >>> 2);
                    ctx->SetU64(3, ctx->GetU64(3) & 0x1);
                    // Bit 2 of the halfword at the address returned by sub_00215868(r17, 8)
                    // decides the step; for example, 0x0004 advances and 0x0003 does not.
                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        goto L_0x211aa8;
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xEC));
                    ctx->SetS32(2, ctx->GetS32(18) + 0x4);
                    ctx->SetU64(31, 0x211AE4);
                    // r16 is reused as the expected value (r18+4)&7. For r18 = 0, 2, 4 and 6 it
                    // becomes 4, 6, 0 and 2.
                    ctx->SetU64(16, ctx->GetU64(2) & 0x7);
                    sub_0019ECD0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(5, 0x1A);
                    // The call dispatches through a table at the start of the object from
                    // sub_0019ECD0. The signed halfword at +0x70 is added to the object pointer,
                    // and the word at +0x74 is the target, called with 0x1A.
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x70));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x74));
                    uint r6 = ctx->GetU32(6);
                    ctx->SetU64(31, 0x211AFC);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(r6, ctx, ram);
                    // A zero result rejects this chain element without checking the halfword.
                    bool l7f8 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!l7f8)
                    {
                        ctx->SetU64(31, 0x211B0C);
                        ctx->SetS32(5, 0x1);
                        sub_00215868(ctx, ram);
                        // The halfword from sub_00215868(r17, 1) must equal the expected value.
                        // Equality sets r22 to 1 and leaves the loop with r18 already advanced.
                        ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        bool l820 = ctx->GetU64(3) != ctx->GetU64(16);
                        ctx->SetS32(18, ctx->GetS32(18) + 0x2);
                        if (l820) goto L_0x211c2c;
                        ctx->SetS32(22, 0x1);
                        break;
                    }
                }
                ctx->SetS32(18, ctx->GetS32(18) + 0x2);
            }
            // r21 advances on every pass that reaches this tail, including skipped ones, so both
            // tables stay in step with r18.
            L_0x211c2c:
            ctx->SetU64(2, ctx->GetS64(18) < 0x8 ? 1UL : 0UL);
            bool lc30 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(21, ctx->GetS32(21) + 0x8);
            if (!lc30) break;
        }
        // sub_00254CA8 gets sp+0x20, the saved argument and 0. The word then found at sp+0x24 is
        // the first item, and zero means there is none.
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 0x211B40);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00254CA8(ctx, ram);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x24));
        bool l978 = ctx->GetU64(3) == ctx->GetU64(0);
        // r16 is restored here on both paths, because the walk below reuses it.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xD0));
        if (!l978)
        {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x24));

            while (true)
            {
                ctx->SetS32(5, 0x8);
                ctx->SetS32(16, ctx->GetS32(17) + 0x84);
                ctx->SetU64(31, 0x211B60);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00215868(ctx, ram);
                ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, 0x8);
                // Bit 8 is read before this pass changes it, so r18 holds the item's old state.
                ctx->SetS32(3, (int)ctx->GetU32(3) >>> 8);
                ctx->SetU64(31, 0x211B78);
                ctx->SetU64(18, ctx->GetU64(3) & 0x1);
                sub_00215868(ctx, ram);
                bool l8e4 = ctx->GetU64(22) == ctx->GetU64(0);
                ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                if (!l8e4)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // With r22 set, bit 8 is written back as 1 through sub_00215D90(item+0x84, 8,
                    // value).
                    ctx->SetU64(6, ctx->GetU64(2) | 0x100);
                    ctx->SetU64(31, 0x211B90);
                    ctx->SetS32(5, 0x8);
                    sub_00215D90(ctx, ram);
                }
                else
                {
                    // -0x101 equals ~0x101, which clears bits 0 and 8; for example, 0x0105 becomes
                    // 0x0004.
                    ctx->SetS32(6, -0x101);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(2) & ctx->GetU64(6));
                    ctx->SetU64(31, 0x211BAC);
                    ctx->SetS32(5, 0x8);
                    sub_00215D90(ctx, ram);
                }
                // The 0x19 call happens only when bit 8 changes: old clear with r22 set, or old
                // set with r22 clear. If the bit already matches r22, nothing more is done for
                // this item.
                bool l99c = ctx->GetU64(18) == ctx->GetU64(0);
                if (l99c)
                {
                    bool l9a8 = ctx->GetU64(22) == ctx->GetU64(0);
                    if (!l9a8)
                    {
                        ctx->SetU64(31, 0x211BD4);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xEC));
                        sub_0019ECD0(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(5, 0x19);
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x70));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x74));
                        uint r62 = ctx->GetU32(6);
                        ctx->SetU64(31, 0x211BEC);
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(r62, ctx, ram);
                        // Shifting by 16 keeps only the low 16 bits for the zero test, so a result
                        // of 0x10000 counts as zero.
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                        bool la40 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        if (!la40)
                        {
                            // A nonzero result calls sub_00253FD8 with the item, 9 and two zeros.
                            ctx->SetS32(5, 0x9);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x211C08);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00253FD8(ctx, ram);
                        }
                    }
                }
                else if (ctx->GetU64(22) == ctx->GetU64(0))
                {
                    // This is the clearing case and mirrors the branch above with the same 0x19
                    // dispatch.
                    ctx->SetU64(31, 0x211BD4);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xEC));
                    sub_0019ECD0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(5, 0x19);
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x70));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x74));
                    uint r6 = ctx->GetU32(6);
                    ctx->SetU64(31, 0x211BEC);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(r6, ctx, ram);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                    bool lb00 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!lb00)
                    {
                        ctx->SetS32(5, 0x9);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x211C08);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00253FD8(ctx, ram);
                    }
                }
                ctx->SetU64(31, 0x211C10);
                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                // sub_00220208 gets sp+0x20. The loop continues while the reloaded word at sp+0x24
                // is nonzero.
                sub_00220208(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x24));
                bool lb4c = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x24));
                if (!lb4c) break;
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xD0));
        }
        // The saved registers come back from the prologue offsets, and r29 is raised by 0xE0 to
        // drop the frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xC0));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xB0));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0xA0));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x40));
        ctx->SetS32(29, ctx->GetS32(29) + 0xE0);
        // Control leaves through OnReturn with the r31 reloaded from sp+0x40.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
