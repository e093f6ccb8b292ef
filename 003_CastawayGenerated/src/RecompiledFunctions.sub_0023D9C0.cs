/*
 * Looks up a 72-byte record by index in a table whose header lies at 5308416+2272, and fills the
 * table first when its count is zero. The count comes from (end - begin) through a multiply by
 * 954437177 and a shift by 3. To fill the table, a scratch object at the stack pointer is prepared
 * once. Then, for each of six source addresses starting at 4980736-20120 and rising in steps of 8,
 * the object is loaded by sub_00262BE0, appended to the table and passed to sub_00262BD0. After a
 * recount, an index below the count sends begin + index*72 to sub_00262CD8, and any other index
 * leaves 0 in register 2.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns in register 2 the result of sub_00262CD8 for the record at the sign-extended 16-bit
    /// index in register 4, or 0. The table header sits at 5308416+2272 and holds words begin (+0),
    /// end (+4) and capacity (+8). An empty table is first filled with six records.
    /// </summary>
    public static unsafe void sub_0023D9C0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped entirely, with no
        // frame built and no registers saved.
        if (RuntimeDispatcher.CheckEntry((uint)2349504, ctx, ram)) {
            return;
        }
        // The 160-byte frame holds the scratch object at offset 0, the saved ra at 80, and the
        // saved s3, s2, s1 and s0 at 96, 112, 128 and 144. Every path restores these before
        // returning.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(17));
        // The multiplier is built in two halves: the upper 954400768, then 36409 ORed in, giving
        // 954437177. Since 9 × 954437177 = 8589934593, whose low 32 bits are 1, multiplying by it
        // exactly undoes a multiply by 9.
        ctx->SetS32(5, 954400768);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(18));
        // s1 keeps the header address. Begin is read through v1+2272 and end through s1+4, which
        // are the same header.
        ctx->SetS32(17, ctx->GetS32(3) + 2272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(19));
        ctx->SetU64(5, ctx->GetU64(5) | 36409);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(16));
        // The left shift by 16 here and the arithmetic right shift by 16 into s3 below sign-extend
        // the low half of the argument: 65535 becomes -1 and 5 stays 5.
        ctx->SetS32(4, ctx->GetS32(4) << 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        // s2 keeps the base 5308416 because v1 is not preserved across calls under the MIPS
        // convention, so each append rebuilds the header address from s2.
        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 2272));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
        // Count = (end - begin) / 72, done as an exact division. The low 32 bits of span times
        // this multiplier give span/9, and the shift by 3 then divides by 8. Six records make a
        // span of 432, which gives 48 and then 6. The result is exact only when the span is a
        // multiple of 72. LO/HI are set as the multiply would leave them.
        var product = (long)ctx->GetS32(2) * (long)ctx->GetS32(5);
        ctx->LO = (ulong)(int)product;
        ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(2, (int)product);
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        // Only a computed count of zero runs the fill block; any other count goes straight to the
        // lookup.
        bool bne26 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(19, ctx->GetS32(4) >> 16);
        if (!bne26)
        {
            // s0 is the first source address. The six sources lie 8 bytes apart, from offset
            // -20120 to -20080.
            ctx->SetS32(16, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(16, ctx->GetS32(16) + -20120);
            // The scratch object gets the same argument shape as each table record below: the
            // object, the address 8 bytes into it (sp|8 equals sp+8 when bit 3 of sp is clear),
            // and 64. Since 8 + 64 = 72, this matches the record size.
            ctx->SetU64(5, ctx->GetU64(29) | 8);
            // ra is set before every call to the code address just after the call site, as the
            // call instruction would set it.
            ctx->SetU64(31, 2349604);
            ctx->SetS32(6, 64);
            sub_00262B80(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2349620);
            // The first source, 4980736 - 20120 = 4960616, is loaded into the scratch object with
            // -1 as the third argument.
            ctx->SetS32(6, -1);
            sub_00262BE0(ctx, ram);
            // s0 is reused here for the current end, so the first source address it held is gone;
            // each later source goes straight into a1.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            // This unsigned compare finds room only when end is strictly below capacity. With
            // begin 1000, capacity 1432 and five records, end is 1360, so the sixth record fits
            // and leaves end at 1432.
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
            bool beq21 = ctx->GetU64(2) == ctx->GetU64(0);
            // end + 72 is computed ahead of the branch but is stored only on the in-place path.
            ctx->SetS32(2, ctx->GetS32(16) + 72);
            if (!beq21)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 8);
                ctx->SetS32(6, 64);
                ctx->SetU64(31, 2349660);
                // end is advanced before the slot is set up. s0 still holds the old end, so the
                // record is built in the slot just claimed.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
                sub_00262B80(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2349676);
                ctx->SetS32(6, -1);
                // sub_00262DC0 then receives the new record and the scratch object, with -1 as its
                // third argument.
                sub_00262DC0(ctx, ram);
            } else {
                // When the table is full, sub_001D6D70 receives the header, the current end and
                // the scratch object instead, and this function writes no record itself.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2349700);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_001D6D70(ctx, ram);
            }
            ctx->SetU64(31, 2349708);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // sub_00262BD0 is called on the scratch object after each append, whichever path ran,
            // before the object is loaded from the next source.
            sub_00262BD0(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // The second source is 4980736 - 20112 = 4960624. Sources three to six follow at
            // offsets -20104, -20096, -20088 and -20080.
            ctx->SetS32(5, ctx->GetS32(5) + -20112);
            ctx->SetU64(31, 2349728);
            ctx->SetS32(6, -1);
            sub_00262BE0(ctx, ram);
            // v1 is rebuilt from s2 because the calls may have changed it. The full path then
            // passes v1 as the header, the same address s1 held in the first append.
            ctx->SetS32(3, ctx->GetS32(18) + 2272);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
            bool beq18 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(16) + 72);
            if (!beq18)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 8);
                ctx->SetS32(6, 64);
                ctx->SetU64(31, 2349772);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                sub_00262B80(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2349788);
                ctx->SetS32(6, -1);
                sub_00262DC0(ctx, ram);
            } else {
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2349812);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_001D6D70(ctx, ram);
            }
            ctx->SetU64(31, 2349820);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00262BD0(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -20104);
            ctx->SetU64(31, 2349840);
            ctx->SetS32(6, -1);
            // This is the fourth source; the end of this append follows the same in-place or full
            // paths as the appends before it.
            sub_00262BE0(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(18) + 2272);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
            bool beq15 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(16) + 72);
            if (!beq15)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 8);
                ctx->SetS32(6, 64);
                ctx->SetU64(31, 2349884);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                sub_00262B80(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2349900);
                ctx->SetS32(6, -1);
                sub_00262DC0(ctx, ram);
            } else {
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2349924);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_001D6D70(ctx, ram);
            }
            ctx->SetU64(31, 2349932);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00262BD0(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -20096);
            ctx->SetU64(31, 2349952);
            ctx->SetS32(6, -1);
            sub_00262BE0(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(18) + 2272);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
            bool beq12 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(16) + 72);
            if (!beq12)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 8);
                ctx->SetS32(6, 64);
                ctx->SetU64(31, 2349996);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                sub_00262B80(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2350012);
                ctx->SetS32(6, -1);
                sub_00262DC0(ctx, ram);
            } else {
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2350036);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_001D6D70(ctx, ram);
            }
            ctx->SetU64(31, 2350044);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00262BD0(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -20088);
            ctx->SetU64(31, 2350064);
            ctx->SetS32(6, -1);
            sub_00262BE0(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(18) + 2272);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
            bool beq9 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(16) + 72);
            if (!beq9)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 8);
                ctx->SetS32(6, 64);
                ctx->SetU64(31, 2350108);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                sub_00262B80(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2350124);
                ctx->SetS32(6, -1);
                sub_00262DC0(ctx, ram);
            } else {
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2350148);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_001D6D70(ctx, ram);
            }
            ctx->SetU64(31, 2350156);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_00262BD0(ctx, ram);
            ctx->SetS32(5, 4980736);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + -20080);
            ctx->SetU64(31, 2350176);
            ctx->SetS32(6, -1);
            sub_00262BE0(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(18) + 2272);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1 : 0));
            bool beq6 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, ctx->GetS32(16) + 72);
            if (!beq6)
            {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(16) + 8);
                ctx->SetS32(6, 64);
                ctx->SetU64(31, 2350220);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(2));
                sub_00262B80(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 2350236);
                ctx->SetS32(6, -1);
                sub_00262DC0(ctx, ram);
            } else {
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2350260);
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                sub_001D6D70(ctx, ram);
            }
            ctx->SetU64(31, 2350268);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // After the sixth append the block ends, and the recount below reads the header again,
            // so it sees whatever the six appends left.
            sub_00262BD0(ctx, ram);
        }
        // The count is recomputed with the same multiply and shift, because the fill moves end and
        // the full path hands the header to sub_001D6D70.
        ctx->SetS32(4, ctx->GetS32(18) + 2272);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 2272));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(3, 954400768);
        ctx->SetU64(3, ctx->GetU64(3) | 36409);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
        var product2 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
        ctx->LO = (ulong)(int)product2;
        ctx->HI = (ulong)(int)(product2 >> 32);
        ctx->SetS32(2, (int)product2);
        ctx->SetS32(2, ctx->GetS32(2) >> 3);
        // This signed 64-bit compare sets register 2 to 1 only when the sign-extended index in s3
        // is below the count, and only that case reaches the lookup.
        ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0));
        bool beq3 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(4, 72);
        if (!beq3)
        {
            // The record address is begin + index × 72. For example, index 2 with begin 1000 gives
            // 1144, which is passed in a0 to sub_00262CD8, and its register-2 result is left as
            // the return value.
            var product3 = (long)ctx->GetS32(19) * (long)ctx->GetS32(4);
            ctx->LO = (ulong)(int)product3;
            ctx->HI = (ulong)(int)(product3 >> 32);
            ctx->SetS32(2, (int)product3);
            ctx->SetU64(31, 2350324);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(5));
            sub_00262CD8(ctx, ram);
            // Each path restores s0 from offset 144 at its own end; the other saved registers are
            // restored after the two paths join.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        }
        else
        {
            // Register 2 is set to zero as the result when the index is out of range.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        // ra is restored before the frame is released, and OnReturn receives it as the address to
        // continue at.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
