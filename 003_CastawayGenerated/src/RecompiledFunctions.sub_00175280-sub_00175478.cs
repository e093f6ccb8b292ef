/*
 * Two routines work on records of three 32-bit addresses in emulated RAM: begin at offset 0, end
 * at +4 and capacity end at +8. The first puts one new 3-byte slot at a given address. If spare
 * capacity exists, it hands existing slots one place higher inside the current block. If end
 * equals capacity end, it calls sub_003C0748 for a block sized for twice the element count (one
 * when empty), passes old slots across around the new one, and gives the old begin to
 * sub_003C0540. The second makes the record at r4 match the record at r5, copying 8-byte elements
 * directly and reusing storage when capacity allows. Both spill callee-saved registers and ra
 * below a lowered stack pointer (r29), load ra with a fixed value before each helper call, and on
 * exit restore everything and pass ra to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in registers: r4 points to the record, r5 is the address where the new
        /// slot goes, and r6 is the address of the source slot. All slot arithmetic below moves in
        /// steps of 3 bytes.
        /// </summary>
        public static unsafe void sub_00175280(CpuContext* ctx, byte* ram)
        {
            // 1528448 is 0x175280. When CheckEntry returns true, the method returns before any
            // register or memory change below.
            if (RuntimeDispatcher.CheckEntry(1528448u, ctx, ram)) return;
            // This opens a 160-byte frame: nine 16-byte saves at offsets 16 through 144 and ra at
            // offset 0. L1 reads them back from the same offsets, so a new save needs a matching
            // restore and a larger frame.
            ctx->SetS32(29, (ctx->GetS32(29) + -160));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
            // Adding r0 (the MIPS zero register) makes this a plain copy. r19 keeps the record
            // pointer for the whole method, r20 the insertion address and r21 the source address.
            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // r4 gets the current end and r2 the capacity end. Equal values mean there is no spare
            // slot, which selects the reallocation path after this if block.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
            // The condition is captured before r21 is written, and r21 is set on both paths.
            bool bne_164 = ctx->GetU64(4) == ctx->GetU64(2);
            ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
            if (!bne_164)
            {
                // r18 becomes the source for the last sub_00248C08 call. It is r21 + 3 only when
                // r20 <= r21 < end, the range whose slots the loop below hands one place higher.
                // For example, r20 = 0x100, end = 0x109 and r21 = 0x103 give r18 = 0x106.
                ctx->SetU64(2, (ctx->GetU64(21) < ctx->GetU64(20) ? 1UL : 0UL));
                bool beq_175 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(18, ctx->GetU64(21) + ctx->GetU64(0));
                if (beq_175)
                {
                    ctx->SetU64(2, (ctx->GetU64(21) < ctx->GetU64(4) ? 1UL : 0UL));
                    ctx->SetS32(18, (ctx->GetS32(21) + 3));
                    if (ctx->GetU64(2) == 0)
                    {
                        ctx->SetU64(18, ctx->GetU64(21));
                    }
                }
                // The first call gets r4 = end (the spare slot) and r5 = end - 3 (the last used
                // slot).
                ctx->SetU64(31, 1528548u);
                ctx->SetS32(5, (ctx->GetS32(4) + -3));
                sub_00248AD0(ctx, ram);
                // End is reloaded from memory because the call may have changed r3 and r4. When
                // end - 3 equals the insertion address, the loop is skipped and only the final
                // call runs.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                ctx->SetS32(16, (ctx->GetS32(3) + -3));
                bool beq_142 = ctx->GetU64(16) == ctx->GetU64(20);
                ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
                if (!beq_142)
                {
                    // The loop walks downward. Each pass gives sub_00248C08 a destination r17 - 3
                    // and a source r16, then steps both back by 3. The exit test reads r16 before
                    // its decrement, so the last pass uses the insertion slot as its source.
                    // Because the walk goes high to low, each destination is written only after it
                    // has served as a source. For example, end 0x10C and insertion 0x100 give
                    // passes (0x109, 0x106), (0x106, 0x103), (0x103, 0x100).
                    ctx->SetS32(16, (ctx->GetS32(16) + -3));
                    while (true)
                    {
                        ctx->SetS32(17, (ctx->GetS32(17) + -3));
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 1528584u);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_00248C08(ctx, ram);
                        bool bne_135 = ctx->GetU64(16) == ctx->GetU64(20);
                        ctx->SetS32(16, (ctx->GetS32(16) + -3));
                        if (bne_135) break;
                    }
                }
                // The final call gets r4 = insertion address and r5 = r18, the possibly adjusted
                // source.
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 1528604u);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                sub_00248C08(ctx, ram);
                // End grows by one 3-byte slot. Capacity end is unchanged on this path.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                ctx->SetS32(3, (ctx->GetS32(3) + 3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(3));
                goto L1;
            }
            // From here the block is full. The element count is (end - begin) times 0xAAAAAAAB,
            // keeping the low 32 bits, which equals division by 3 when the byte length is a
            // multiple of 3. For example, 12 bytes gives the product 0x800000004, whose low word
            // is 4. LO and HI get the product halves, as a MIPS mult would set them.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(3, unchecked((int)0xAAAA0000));
            ctx->SetU64(3, ctx->GetU64(3) | 43691u);
            ctx->SetS32(23, 1);
            ctx->SetS32(2, (ctx->GetS32(4) - ctx->GetS32(2)));
            long mult_tmp_154 = (long)ctx->GetS32(2) * ctx->GetS32(3);
            ctx->LO = (ulong)(int)mult_tmp_154;
            ctx->HI = (ulong)(int)(mult_tmp_154 >> 32);
            ctx->SetS32(2, (int)mult_tmp_154);
            // r23 becomes the new element capacity: twice the count, or 1 when the count is 0. For
            // example, 4 elements gives 8.
            ctx->SetS32(4, ((int)ctx->GetU32(2) << 1));
            if (ctx->GetU64(2) != 0)
            {
                ctx->SetU64(23, ctx->GetU64(4));
            }
            bool beq_199 = ctx->GetU64(23) == ctx->GetU64(0);
            ctx->SetS32(2, ((int)ctx->GetU32(23) << 1));
            // r30 keeps 2 * r23, and r4 = 3 * r23 is the byte size passed to sub_003C0748,
            // together with fixed values in r5 through r9. The r2 result becomes the new block in
            // r22. For example, r23 = 8 asks for 24 bytes.
            if (!beq_199)
            {
                ctx->SetS32(5, (int)0x004B0000);
                ctx->SetS32(8, (int)0x004B0000);
                ctx->SetS32(5, (ctx->GetS32(5) + -1984));
                ctx->SetS32(8, (ctx->GetS32(8) + -1976));
                ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(23)));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, 209);
                ctx->SetU64(31, 1528700u);
                ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003C0748(ctx, ram);
                ctx->SetU64(22, ctx->GetU64(2) + ctx->GetU64(0));
                goto L0;
            }
            // This is reached only when r23 is zero; the new block and r30 are both 0.
            ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
            L0:
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetU64(18, ctx->GetU64(20) + ctx->GetU64(0));
            bool beq_185 = ctx->GetU64(16) == ctx->GetU64(20);
            ctx->SetU64(17, ctx->GetU64(22) + ctx->GetU64(0));
            if (!beq_185)
            {
                while (true)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 1528748u);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00248AD0(ctx, ram);
                    ctx->SetS32(16, (ctx->GetS32(16) + 3));
                    bool bne_180 = ctx->GetU64(16) == ctx->GetU64(18);
                    ctx->SetS32(17, (ctx->GetS32(17) + 3));
                    if (bne_180) break;
                }
            }
            // The new element goes into the next new-block slot. Its source is r21 unadjusted,
            // because no old slots have been handed on at this point on this path.
            ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1528780u);
            ctx->SetU64(17, ctx->GetU64(20) + ctx->GetU64(0));
            sub_00248AD0(ctx, ram);
            // Next come the old slots from the insertion address up to end, placed after the new
            // element. r16 finishes one slot past the last write and becomes the new end.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            bool bne_201 = ctx->GetU64(17) == ctx->GetU64(18);
            ctx->SetS32(16, (ctx->GetS32(16) + 3));
            if (!bne_201)
            {
                while (true)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1528804u);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00248AD0(ctx, ram);
                    ctx->SetS32(17, (ctx->GetS32(17) + 3));
                    bool bne_196 = ctx->GetU64(17) == ctx->GetU64(18);
                    ctx->SetS32(16, (ctx->GetS32(16) + 3));
                    if (bne_196) break;
                }
            }
            // Each old slot from begin up to end is passed to sub_00248BE0 with r5 = 2, starting
            // at begin and advancing by 3.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
            ctx->SetU64(2, (ctx->GetU64(17) < ctx->GetU64(18) ? 1UL : 0UL));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                while (true)
                {
                    ctx->SetU64(31, 1528848u);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                    ctx->SetS32(17, (ctx->GetS32(17) + 3));
                    ctx->SetU64(2, (ctx->GetU64(17) < ctx->GetU64(18) ? 1UL : 0UL));
                    bool bne_234 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (bne_234) break;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            }
            // The old begin goes to sub_003C0540 only when it is non-zero.
            bool beq_205 = ctx->GetU64(4) == ctx->GetU64(0);
            // r2 = r30 + r23 = 3 * r23, the new capacity in bytes. It is computed again after the
            // call because the call may overwrite r2.
            ctx->SetS32(2, (ctx->GetS32(30) + ctx->GetS32(23)));
            if (!beq_205)
            {
                ctx->SetU64(31, 1528884u);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, (ctx->GetS32(30) + ctx->GetS32(23)));
            }
            // This stores the new end, the new begin, and capacity end = new block + 3 * r23. For
            // example, a 24-byte block at 0x2000 gives a capacity end of 0x2018.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(16));
            ctx->SetS32(2, (ctx->GetS32(22) + ctx->GetS32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(22));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(2));
            // Both paths exit here. The registers are restored from their save slots, the 160
            // bytes are released, and ra goes to OnReturn.
            L1:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 160));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Arguments: r4 is the destination record and r5 the source record, both
        /// begin/end/capacity-end triples with 8-byte elements. The method returns r4 in r2.
        /// </summary>
        public static unsafe void sub_00175478(CpuContext* ctx, byte* ram)
        {
            // 1528952 is 0x175478. A true result ends the call before the frame is built.
            if (RuntimeDispatcher.CheckEntry(1528952u, ctx, ram)) return;
            // This opens a 96-byte frame: five 16-byte saves at offsets 16 through 80 and ra at
            // offset 0.
            ctx->SetS32(29, (ctx->GetS32(29) + -96));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
            // When both records are the same, execution goes straight to the exit with r2 = r4 and
            // no memory is touched.
            bool beq_384 = ctx->GetU64(5) == ctx->GetU64(16);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!beq_384)
            {
                // r19 and r17 get the source end and begin. r4 becomes the source count, (end -
                // begin) >> 3, and r2 the destination capacity in elements. For example, a 40-byte
                // source gives 5.
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(3, (ctx->GetS32(19) - ctx->GetS32(17)));
                ctx->SetS32(4, (ctx->GetS32(3) >> 3));
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(6)));
                ctx->SetS32(2, (ctx->GetS32(2) >> 3));
                ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(4) ? 1UL : 0UL));
                // The unsigned compare means a new block is obtained only when the destination
                // capacity count is below the source count. Otherwise r3 takes the destination end
                // and execution continues after this if block.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                }
                else
                {
                    // The byte size r2 = count << 3 is kept in r20 and passed, with the same fixed
                    // r5 through r9 values as in sub_00175280, to sub_003C0748. The result becomes
                    // the new block in r18. A zero count skips the call and leaves both r18 and
                    // r20 at 0.
                    bool beq_468 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, ((int)ctx->GetU32(4) << 3));
                    if (!beq_468)
                    {
                        ctx->SetS32(5, (int)0x004B0000);
                        ctx->SetS32(8, (int)0x004B0000);
                        ctx->SetS32(5, (ctx->GetS32(5) + -1984));
                        ctx->SetS32(8, (ctx->GetS32(8) + -1976));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(9, 209);
                        ctx->SetU64(31, 1529080u);
                        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003C0748(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        goto L0;
                    }
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    L0:
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                    bool beq_449 = ctx->GetU64(17) == ctx->GetU64(19);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!beq_449)
                    {
                        ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
                        while (true)
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4));
                            ctx->SetS32(2, (ctx->GetS32(2) + 8));
                            bool bne_443 = ctx->GetU64(2) == ctx->GetU64(3);
                            ctx->SetS32(4, (ctx->GetS32(4) + 8));
                            if (bne_443) break;
                        }
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                    else
                    {
                        ctx->SetS32(3, (ctx->GetS32(3) + 8));
                        while (true)
                        {
                            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(3, (ctx->GetS32(3) + 8));
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                    // The old begin is passed to sub_003C0540 when it is non-zero. r2 is then
                    // computed again as new block + byte size, giving the new capacity end.
                    bool beq_472 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, (ctx->GetS32(18) + ctx->GetS32(20)));
                    if (!beq_472)
                    {
                        ctx->SetU64(31, 1529212u);
                        sub_003C0540(ctx, ram);
                        ctx->SetS32(2, (ctx->GetS32(18) + ctx->GetS32(20)));
                    }
                    // This stores begin and capacity end. The end word is written at L2 as begin +
                    // r20, so after this path end equals capacity end.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(18));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
                    goto L1;
                }
                // The source fits in capacity. r3 is the destination size in bytes, r2 its element
                // count, and r20 the source size in bytes. A source with more elements than the
                // destination takes the two-stage copy; otherwise every source element overwrites
                // the front.
                ctx->SetS32(3, (ctx->GetS32(3) - ctx->GetS32(6)));
                ctx->SetS32(2, (ctx->GetS32(3) >> 3));
                ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(4) ? 1UL : 0UL));
                bool beq_565 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(20, ((int)ctx->GetU32(4) << 3));
                if (!beq_565)
                {
                    // Stage one overwrites the existing destination elements with the first r3
                    // bytes of the source. For example, a 16-byte destination and a 40-byte source
                    // copy 2 elements here.
                    ctx->SetS32(2, (ctx->GetS32(17) + ctx->GetS32(3)));
                    bool beq_597 = ctx->GetU64(17) == ctx->GetU64(2);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!beq_597)
                    {
                        while (true)
                        {
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7u);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 7u);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6));
                            ctx->SetS32(4, (ctx->GetS32(4) + 8));
                            bool bne_590 = ctx->GetU64(4) == ctx->GetU64(2);
                            ctx->SetS32(6, (ctx->GetS32(6) + 8));
                            if (bne_590) break;
                        }
                    }
                    // Stage two copies the remaining source elements, from source begin +
                    // destination size up to source end, starting at the destination end. With the
                    // numbers above, that is 3 elements.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                    ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(2)));
                    if (ctx->GetU64(4) == ctx->GetU64(5))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        goto L2;
                    }
                    while (true)
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(4));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(6));
                        ctx->SetS32(4, (ctx->GetS32(4) + 8));
                        bool bne_631 = ctx->GetU64(4) == ctx->GetU64(5);
                        ctx->SetS32(6, (ctx->GetS32(6) + 8));
                        if (bne_631) break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    goto L2;
                }
                // When the source has no more elements than the destination, all source elements
                // are copied over the front, and r2 finishes just past the last write.
                ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
                bool beq_576 = ctx->GetU64(3) == ctx->GetU64(19);
                ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
                if (!beq_576)
                {
                    while (true)
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 7u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 7u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(2));
                        ctx->SetS32(3, (ctx->GetS32(3) + 8));
                        bool bne_559 = ctx->GetU64(3) == ctx->GetU64(19);
                        ctx->SetS32(2, (ctx->GetS32(2) + 8));
                        if (bne_559) break;
                    }
                }
                // The bytes past the copied range are not rewritten; only the end word changes, at
                // L2.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    goto L2;
                }
                ctx->SetS32(3, (ctx->GetS32(3) + 8));
                while (true)
                {
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (ctx->GetS32(3) + 8));
                }
                // L1 reloads begin from memory, which on the allocation path is already the new
                // block.
                L1:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // Every path that reaches here sets end = begin + r20, the source size in bytes,
                // so the destination size matches the source size.
                L2:
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(20)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
            }
            // r2 returns the destination pointer. The registers are restored from their save
            // slots, and ra is passed to OnReturn.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, (ctx->GetS32(29) + 96));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
