/*
 * Two routines work on the emulated MIPS registers and RAM. Each records data in shared tables in
 * the 0x004A0000 region, then appends halfwords to a buffer whose next-free slot count is the word
 * at 0x004A4958. sub_00466100 takes an index in a0, which must be below 48, plus two 32-bit values
 * in a1 and a2; sub_00466380 takes one 32-bit value in a0. Both call sub_0046B210 first and
 * sub_0046B248 last, and in between they reset the buffer when the word at 0x004A495C holds -1,
 * setting that word to 13 or 14. Each append is skipped, and two sub_00484B68 calls run instead,
 * while the halfword at 0x004A4698 equals 1.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Records one indexed entry from an index in a0 and 32-bit values in a1 and a2; v0 returns 0
    /// when the entry is recorded and -1 when the index is rejected.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void sub_00466100(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports true for this entry address, the body is skipped, so no
        // frame is built and no memory changes.
        if (RuntimeDispatcher.CheckEntry(0x00466100u, ctx, ram)) return;

        // Allocates a 0x50-byte frame and saves s0..s3 as 128-bit values plus ra, because s0..s3
        // are overwritten below and must be restored for the caller before OnReturn.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -0x50));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 0x30u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 0x20u), ctx->GetVec(18));
        // s1, s2 and s3 keep copies of a0, a1 and a2 (adding r0, which is always zero) so the
        // values survive the calls below, which reuse the argument registers.
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 0x10u), ctx->GetVec(19));
        ctx->SetU64(18, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 0x40u), ctx->GetVec(16));
        ctx->SetU64(19, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        // Signed 64-bit compare: v0 becomes 1 when the index is below 48, which selects the
        // recording path; an index of 48 or more takes the rejecting path.
        ctx->SetU64(2, unchecked((ulong)(((ctx->GetS64(17) < 48L) ? 1 : 0))));
        var inRange = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0x00u), ctx->GetU64(31));

        if (!inRange)
        {
            // Rejecting path: three sub_00484B68 calls, each with a0 formed as 0x00500000 plus an
            // offset; the second call also passes the rejected index in a1.
            ctx->SetS32(4, unchecked((int)(0x00500000u)));
            // Before each call, ra is set to the call site plus 8, the address a MIPS jal would
            // leave, so the callee and OnReturn see a consistent return address.
            ctx->SetU64(31, 0x00466130u + 8u);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 27824));
            sub_00484B68(ctx, ram);

            ctx->SetS32(4, unchecked((int)(0x00500000u)));
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x00466140u + 8u);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 27864));
            sub_00484B68(ctx, ram);

            ctx->SetS32(4, unchecked((int)(0x00500000u)));
            ctx->SetU64(31, 0x0046614Cu + 8u);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 27896));
            sub_00484B68(ctx, ram);

            // -1 in v0 tells the caller the index was rejected; no table was written on this path.
            ctx->SetS32(2, (int)(-1));
        }
        else
        {
            ctx->SetU64(31, 0x0046615Cu + 8u);
            // sub_0046B210 runs before any shared table is written and is paired with sub_0046B248
            // at the end of this path; a0..a2 still hold the original arguments at this point.
            sub_0046B210(ctx, ram);

            ctx->SetS32(3, unchecked((int)(0x004A0000u)));
            ctx->SetS32(4, unchecked((int)(0x004A0000u)));
            // Word offset = index * 4; for index 5 this is 20, so each of the three stores below
            // lands 20 bytes into its table.
            ctx->SetS32(2, unchecked((int)((uint)(((uint)((ctx->GetU64(17))) & 0xFFFFFFFFu) << (2 & 0x1F)))));
            ctx->SetS32(5, unchecked((int)(0x004A0000u)));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + 17416));
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 17800));
            ctx->SetS32(4, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));
            ctx->SetS32(3, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 17608));
            // The same a2 value goes into three parallel 32-bit tables at 0x004A0000 plus 17416,
            // 17608 and 17800; they are 192 bytes apart, exactly 48 words each, which matches the
            // index bound.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 0x0u), ctx->GetU32(19));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(5)));
            ctx->SetS32(6, unchecked((int)(0 + 1)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2) + 0x0u), ctx->GetU32(19));
            // The byte table at 0x004A0000+17176, indexed by the index, records whether a1 was
            // exactly 1; the full 64-bit compare means only the value 1 sets the flag.
            var notOne = ctx->GetU64(18) != ctx->GetU64(6);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 0x0u), ctx->GetU32(19));

            if (!notOne)
            {
                ctx->SetS32(2, unchecked((int)(0x004A0000u)));
                // When a1 was 1, the flag byte gets 1 (from r6) and s2 is cleared, so the later
                // append for a1 writes two zero halfwords instead of 0x0000 and 0x0001.
                ctx->SetU64(18, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + 17176));
                ctx->SetS32(2, unchecked(ctx->GetS32(17) + ctx->GetS32(2)));
                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(2) + 0x0u), unchecked((byte)(ctx->GetU32(6))));
            }
            else
            {
                ctx->SetS32(2, unchecked((int)(0x004A0000u)));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + 17176));
                ctx->SetS32(2, unchecked(ctx->GetS32(17) + ctx->GetS32(2)));
                // Any other a1 stores 0 in the flag byte and leaves s2 unchanged for the append.
                Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(2) + 0x0u), unchecked((byte)(ctx->GetU32(0))));
            }

            ctx->SetS32(16, unchecked((int)(0x004A0000u)));
            ctx->SetS32(2, unchecked((int)(0 + -1)));
            // A value of -1 in the word at 0x004A495C means the buffer has no tag yet; v0 holds -1
            // here only for this compare.
            ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0x495Cu)))));
            var unset = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(4, unchecked((int)(0x00500000u)));

            if (!unset)
            {
                // When a tag is already present, three sub_00484B68 calls run, the second passing
                // the current tag in a1, and the count is left unchanged.
                ctx->SetU64(31, 0x004661DCu + 8u);
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 26664));
                sub_00484B68(ctx, ram);

                ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0x495Cu)))));
                ctx->SetS32(4, unchecked((int)(0x00500000u)));
                ctx->SetU64(31, 0x004661ECu + 8u);
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 26704));
                sub_00484B68(ctx, ram);

                ctx->SetS32(4, unchecked((int)(0x00500000u)));
                ctx->SetU64(31, 0x004661F8u + 8u);
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 26744));
                sub_00484B68(ctx, ram);

                // Both branches end with a0 = 0x004A0000, which becomes s0 and serves as the base
                // for the flag reads that follow.
                ctx->SetS32(4, unchecked((int)(0x004A0000u)));
            }
            else
            {
                // No tag yet: the tag becomes 13 and the count at 0x004A4958 is reset to 0, so
                // appends start at the buffer's first slot.
                ctx->SetS32(3, unchecked((int)(0x004A0000u)));
                ctx->SetS32(2, unchecked((int)(0 + 13)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0x495Cu), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 0x4958u), ctx->GetU32(0));
                ctx->SetS32(4, unchecked((int)(0x004A0000u)));
            }

            // Shifting left and then arithmetically right by 16 sign-extends the low halfword of
            // the index, so index 5 stays 5; only those 16 bits are stored.
            ctx->SetS32(2, unchecked((int)((uint)(((uint)((ctx->GetU64(17))) & 0xFFFFFFFFu) << (16 & 0x1F)))));
            ctx->SetS32(6, unchecked((int)((int)(ctx->GetS32(2)) >> (16 & 0x1F))));
            // The signed halfword at 0x004A4698 is checked before every append; while it equals 1,
            // nothing is appended and two sub_00484B68 calls run instead.
            ctx->SetS32(3, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(4) + 0x4698u)))));
            ctx->SetS32(2, unchecked((int)(0 + 1)));
            var firstNotOne = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));

            if (!firstNotOne)
            {
                ctx->SetS32(4, unchecked((int)(0x00500000u)));
                ctx->SetU64(31, 0x00466238u + 8u);
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 27080));
                sub_00484B68(ctx, ram);

                ctx->SetS32(4, unchecked((int)(0x00500000u)));
                ctx->SetU64(31, 0x00466244u + 8u);
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 27104));
                sub_00484B68(ctx, ram);

                // The flag is read again after the calls, so the next check sees its value as it
                // is then.
                ctx->SetS32(3, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(16) + 0x4698u)))));
            }
            else
            {
                ctx->SetS32(5, unchecked((int)(0x004A0000u)));
                ctx->SetS32(3, unchecked((int)(0x005B0000u)));
                // Appends one slot at 0x005B0000 - 26048 + count*2 holding the index, then stores
                // count+1; with count 4, the index lands at byte offset 8 and the count becomes 5.
                ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 0x4958u)))));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + -26048));
                ctx->SetS32(2, unchecked((int)((uint)(((uint)((ctx->GetU64(4))) & 0xFFFFFFFFu) << (1 & 0x1F)))));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 1));
                Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(2) + 0x0u), unchecked((ushort)(ctx->GetU32(6))));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 0x4958u), ctx->GetU32(4));
                ctx->SetS32(3, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(16) + 0x4698u)))));
            }

            ctx->SetS32(2, unchecked((int)(0 + 1)));
            var secondNotOne = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(7, unchecked((int)(0x004A0000u)));

            if (!secondNotOne)
            {
                ctx->SetS32(4, unchecked((int)(0x00500000u)));
                ctx->SetU64(31, 0x0046628Cu + 8u);
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 27152));
                sub_00484B68(ctx, ram);

                ctx->SetS32(4, unchecked((int)(0x00500000u)));
                ctx->SetU64(31, 0x00466298u + 8u);
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 27104));
                sub_00484B68(ctx, ram);

                ctx->SetS32(3, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(16) + 0x4698u)))));
            }
            else
            {
                // Appends a1 as two halfwords, upper half first: slot count gets bits 31..16 and
                // slot count+1 gets bits 15..0, and the count grows by 2. For a1 = 0x00012345 and
                // count 5, slot 5 holds 0x0001, slot 6 holds 0x2345, and the count becomes 7.
                ctx->SetS32(5, unchecked((int)(0x005B0000u)));
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 0x4958u)))));
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + -26048));
                // The logical right shift keeps only the upper 16 bits, with no sign extension
                // even when bit 31 is set.
                ctx->SetS32(6, unchecked((int)((uint)(((uint)((ctx->GetU64(18))) & 0xFFFFFFFFu) >> (16 & 0x1F)))));
                ctx->SetS32(3, unchecked((int)((uint)(((uint)((ctx->GetU64(2))) & 0xFFFFFFFFu) << (1 & 0x1F)))));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(5)));
                ctx->SetS32(4, unchecked((int)((uint)(((uint)((ctx->GetU64(2))) & 0xFFFFFFFFu) << (1 & 0x1F)))));
                Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(3) + 0x0u), unchecked((ushort)(ctx->GetU32(6))));
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(5)));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
                Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(4) + 0x0u), unchecked((ushort)(ctx->GetU32(18))));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 0x4958u), ctx->GetU32(2));
                ctx->SetS32(3, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(16) + 0x4698u)))));
            }

            ctx->SetS32(2, unchecked((int)(0 + 1)));
            var thirdNotOne = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(7, unchecked((int)(0x004A0000u)));

            if (!thirdNotOne)
            {
                ctx->SetS32(4, unchecked((int)(0x00500000u)));
                ctx->SetU64(31, 0x004662F0u + 8u);
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 27152));
                sub_00484B68(ctx, ram);

                ctx->SetS32(4, unchecked((int)(0x00500000u)));
                ctx->SetU64(31, 0x004662FCu + 8u);
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + 27104));
                sub_00484B68(ctx, ram);
            }
            else
            {
                // The same two-halfword append for a2 from s3; when all appends run, its halves
                // follow directly after a1's.
                ctx->SetS32(5, unchecked((int)(0x005B0000u)));
                ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 0x4958u)))));
                ctx->SetS32(5, unchecked(ctx->GetS32(5) + -26048));
                ctx->SetS32(6, unchecked((int)((uint)(((uint)((ctx->GetU64(19))) & 0xFFFFFFFFu) >> (16 & 0x1F)))));
                ctx->SetS32(3, unchecked((int)((uint)(((uint)((ctx->GetU64(2))) & 0xFFFFFFFFu) << (1 & 0x1F)))));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(5)));
                ctx->SetS32(4, unchecked((int)((uint)(((uint)((ctx->GetU64(2))) & 0xFFFFFFFFu) << (1 & 0x1F)))));
                Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(3) + 0x0u), unchecked((ushort)(ctx->GetU32(6))));
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(5)));
                ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
                Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(4) + 0x0u), unchecked((ushort)(ctx->GetU32(19))));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 0x4958u), ctx->GetU32(2));
            }

            // sub_004648D8 runs after all appends, then sub_0046B248 pairs with the sub_0046B210
            // call made before the tables were written.
            ctx->SetU64(31, 0x00466340u + 8u);
            sub_004648D8(ctx, ram);

            ctx->SetU64(31, 0x00466348u + 8u);
            sub_0046B248(ctx, ram);

            // v0 = 0 marks success on this path, whether or not the flag halfword suppressed the
            // appends.
            ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        }

        // Restores s0..s3 and ra from the frame and pops the 0x50 bytes, then hands the return
        // address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 0x40u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 0x30u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 0x20u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 0x10u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0x00u)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 0x50));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Records one 32-bit value from a0: it stores the value at 0x004A4210, sets the byte at
    /// 0x004A46A0 to 1, and appends the value as two halfwords, tagging an untagged buffer with 14.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void sub_00466380(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00466380u, ctx, ram)) return;

        // Uses a smaller 0x30-byte frame: only s0, s1 and ra are saved, because only those are
        // overwritten.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -0x30));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 0x10u), ctx->GetVec(17));
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 0x20u), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0x00u), ctx->GetU64(31));

        ctx->SetU64(31, 0x00466394u + 8u);
        // s0 = 0x004A0000 is loaded before sub_0046B210 and is used after it as the base for the
        // tag read at +0x495C.
        ctx->SetS32(16, unchecked((int)(0x004A0000u)));
        sub_0046B210(ctx, ram);

        ctx->SetS32(6, unchecked((int)(0x004A0000u)));
        ctx->SetS32(3, unchecked((int)(0 + 1)));
        ctx->SetS32(4, unchecked((int)(0x004A0000u)));
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0x495Cu)))));
        ctx->SetS32(2, unchecked((int)(0 + -1)));
        // The flag byte and the stored value are written before the tag check, so they change even
        // when the buffer already has a tag.
        Ps2Memory.Write8(ctx, ram, unchecked(ctx->GetU32(6) + 0x46A0u), unchecked((byte)(ctx->GetU32(3))));
        var unset = ctx->GetU64(5) == ctx->GetU64(2);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(4) + 0x4210u), ctx->GetU32(17));

        // Handles the tag as sub_00466100 does but with 14: an existing tag triggers three
        // sub_00484B68 calls, and a missing one is set and the count is zeroed.
        if (!unset)
        {
            ctx->SetS32(4, unchecked((int)(0x00500000u)));
            ctx->SetU64(31, 0x004663C0u + 8u);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 26664));
            sub_00484B68(ctx, ram);

            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0x495Cu)))));
            ctx->SetS32(4, unchecked((int)(0x00500000u)));
            ctx->SetU64(31, 0x004663D0u + 8u);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 26704));
            sub_00484B68(ctx, ram);

            ctx->SetS32(4, unchecked((int)(0x00500000u)));
            ctx->SetU64(31, 0x004663DCu + 8u);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 26744));
            sub_00484B68(ctx, ram);

            ctx->SetS32(2, unchecked((int)(0x004A0000u)));
        }
        else
        {
            ctx->SetS32(3, unchecked((int)(0x004A0000u)));
            ctx->SetS32(2, unchecked((int)(0 + 14)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 0x495Cu), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 0x4958u), ctx->GetU32(0));
            ctx->SetS32(2, unchecked((int)(0x004A0000u)));
        }

        // The flag halfword is checked only once here, guarding a single two-halfword append of
        // a0, upper half first, that grows the count by 2.
        ctx->SetS32(4, unchecked((int)(0 + 1)));
        ctx->SetS32(3, unchecked((int)(short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(2) + 0x4698u)))));
        var notOne = ctx->GetU64(3) != ctx->GetU64(4);
        ctx->SetS32(7, unchecked((int)(0x004A0000u)));

        if (!notOne)
        {
            ctx->SetS32(4, unchecked((int)(0x00500000u)));
            ctx->SetU64(31, 0x00466414u + 8u);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 27152));
            sub_00484B68(ctx, ram);

            ctx->SetS32(4, unchecked((int)(0x00500000u)));
            ctx->SetU64(31, 0x00466420u + 8u);
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + 27104));
            sub_00484B68(ctx, ram);
        }
        else
        {
            ctx->SetS32(5, unchecked((int)(0x005B0000u)));
            ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 0x4958u)))));
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + -26048));
            ctx->SetS32(6, unchecked((int)((uint)(((uint)((ctx->GetU64(17))) & 0xFFFFFFFFu) >> (16 & 0x1F)))));
            ctx->SetS32(3, unchecked((int)((uint)(((uint)((ctx->GetU64(2))) & 0xFFFFFFFFu) << (1 & 0x1F)))));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(5)));
            ctx->SetS32(4, unchecked((int)((uint)(((uint)((ctx->GetU64(2))) & 0xFFFFFFFFu) << (1 & 0x1F)))));
            Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(3) + 0x0u), unchecked((ushort)(ctx->GetU32(6))));
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(5)));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
            Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(4) + 0x0u), unchecked((ushort)(ctx->GetU32(17))));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 0x4958u), ctx->GetU32(2));
        }

        // The closing pair of calls matches sub_00466100; v0 is not set afterward, so it holds
        // whatever sub_0046B248 leaves there.
        ctx->SetU64(31, 0x00466464u + 8u);
        sub_004648D8(ctx, ram);

        ctx->SetU64(31, 0x0046646Cu + 8u);
        sub_0046B248(ctx, ram);

        // Restores s0, s1 and ra, pops the 0x30-byte frame and returns through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 0x20u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 0x10u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0x00u)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 0x30));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
