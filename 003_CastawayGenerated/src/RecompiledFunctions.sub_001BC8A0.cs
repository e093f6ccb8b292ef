/*
 * Performs one step of a search over a global table of 44-byte records, using emulated registers
 * in CpuContext and memory in ram, for the object whose pointer arrives in register 4. If the id
 * at object+100 differs from the id at object+96, it scores every entry that sub_001BB1E0 counts
 * for the current record and updates the per-record floats and links. It then moves ids between
 * the id vectors at +60 and +76 and picks the next id with sub_001BDF90. If the two ids match, it
 * follows the +28 links back and fills the vectors at +4, +20 and +36. The method returns 1 or 0
 * in register 2.
 */
using Castaway.Core;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        // sub_001BC8A0 @ 0x001BC8A0, frameSize=224
        public static unsafe void sub_001BC8A0(CpuContext* ctx, byte* ram) {
            // 1820832 is this method's own entry address, 0x001BC8A0. When CheckEntry reports
            // true, the method returns at once, before the frame is built or any register or
            // memory is changed.
            if (RuntimeDispatcher.CheckEntry(1820832, ctx, ram)) return;
            // Register 29 is the stack pointer. The 224-byte frame holds the spilled registers,
            // 8-byte scratch pairs at sp+0 and sp+16, ids at sp+32 and sp+36, the loop limit at
            // sp+40 and the address of object+100 at sp+44.
            ctx->SetS32(29, ctx->GetS32(29) + -224);
            // Registers 16 to 23, 30, 31 and float register 20 are saved here and restored at the
            // shared exit. The body uses them as locals that must survive the calls to the helper
            // methods.
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(16));
            // Register 17 holds the incoming object pointer for the whole method. Adding register
            // 0 is how the code copies a register, because it treats register 0 as zero; the same
            // idiom zeroes a register when both operands are register 0.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU64(31));
            // Float register 20 is saved because the unequal-id branch keeps the candidate sum in
            // it across calls.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetFpuBits(20));
            // The word at +100 is the id being worked on and the word at +96 is the id it is
            // compared with. Every later path depends on whether the two are equal.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 100)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 96)));
            // The comparison is captured before register 2 is reused. The next assignment runs on
            // both paths, and the unequal-id branch depends on register 2 holding 5308416 when it
            // builds the table address.
            bool bne_397 = (ctx->GetU64(5) != ctx->GetU64(2));
            ctx->SetS32(2, unchecked((int)5308416U));
            if (!bne_397) {
                // Equal ids take the chain walk. Register 19 points at the vector whose begin, end
                // and capacity words are at object+4, +8 and +12. Register 21 points at the vector
                // at +20. A current id of -1 skips the walk.
                ctx->SetS32(2, -1);
                ctx->SetS32(19, (int)(ctx->GetS32(17) + 4));
                bool beq_560 = (ctx->GetU64(5) == ctx->GetU64(2));
                ctx->SetS32(21, (int)(ctx->GetS32(17) + 20));
                if (!beq_560) {
                    // Register 18 becomes the constant used in every bounds check. (end - begin)
                    // times this constant, shifted right by 2, gives the record count, because the
                    // constant times 11 is 1 modulo 2^32 and 44 = 4 * 11. For a span of 132 bytes
                    // the product is 12 and the shift gives 3.
                    ctx->SetS32(18, unchecked((int)-1171390464U));
                    ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetS32(22, (int)(ctx->GetS32(17) + 100));
                    // Register 30 holds 5308416, the base that the table lookups below add 1288
                    // to. Register 23 holds the record size 44, and register 20 holds -1, the
                    // end-of-chain marker.
                    ctx->SetS32(30, unchecked((int)5308416U));
                    ctx->SetU64(18, ctx->GetU64(18) | 35747);
                    ctx->SetS32(23, 44);
                    ctx->SetS32(20, -1);
                    // Register 16 is a copy of the vector base, so [16+4] is the end pointer and
                    // [16+8] is the capacity pointer. The first end value is loaded before the
                    // loop starts.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    while (true) {
                        // The current id is appended to the +4 vector. When end is below capacity
                        // (unsigned compare), the id is stored at end and end grows by 4.
                        // Otherwise sub_0011CBC0 receives the vector in register 4 and the address
                        // of +100 in register 6.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1L : 0L));
                        bool beq_337 = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        if (beq_337) goto label_06b2324;
                        // On the fast path, the old end is the slot to fill. The advanced end is
                        // written back before the id is stored through the saved old value.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 100)));
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 4));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(4));
                        goto label_06b2328;
                    label_06b2324:
                        ctx->SetU64(31, 1821004L);
                        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                        // Register 31 holds the resume address when the helper is entered, as a
                        // call instruction would set it.
                        sub_0011CBC0(ctx, ram);
                    // The record for the current id is looked up next. A negative id, or one not
                    // below the record count (unsigned compare), gives address 0. Otherwise the
                    // address is begin + id * 44, so id 2 lands 88 bytes past begin. The table's
                    // begin is at 5308416+1288+80 and its end is at +84.
                    label_06b2328:
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 100)));
                        bool bltz_294 = (ctx->GetS64(3) < (long)(sbyte)0);
                        ctx->SetS32(2, (int)(ctx->GetS32(30) + 1288));
                        if (bltz_294) goto label_06b2350;
                        ctx->SetS32(5, unchecked((int)5308416U));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 80)));
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 1368));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));
                        {
                            // The 64-bit product is mirrored into LO and HI the same way a machine
                            // multiply fills them. Only its low 32 bits are kept in register 2 for
                            // the shift that follows.
                            var _res = (long)ctx->GetS32(2) * (long)ctx->GetS32(18);
                            ctx->LO = unchecked((ulong)(int)_res);
                            ctx->HI = unchecked((ulong)(int)(_res >> 32));
                            ctx->SetS32(2, unchecked((int)_res));
                        }
                        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1L : 0L));
                        bool bne_319 = (ctx->GetU64(2) != ctx->GetU64(0));
                        {
                            // The offset id * 44 is computed whatever the outcome of the range
                            // check, but it is only added to begin when the id is in range.
                            var _res = (long)ctx->GetS32(3) * (long)ctx->GetS32(23);
                            ctx->LO = unchecked((ulong)(int)_res);
                            ctx->HI = unchecked((ulong)(int)(_res >> 32));
                            ctx->SetS32(2, unchecked((int)_res));
                        }
                        if (bne_319) goto label_06b234c;
                    // A negative or out-of-range id resolves to address 0 instead of a record.
                    label_06b2350:
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                        goto label_06b2354;
                    label_06b234c:
                        ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                    // The word at record+28 becomes the next current id, so the walk follows these
                    // links until it reaches a stored -1.
                    label_06b2354:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 28)));
                        // The word at +104 is filled only while it is still -1, and only with a
                        // record's first word that is not -1. As a result it keeps the first such
                        // value met along the chain and no later one.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 104)));
                        bool bne_303 = (ctx->GetU64(3) != ctx->GetU64(20));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 100), ctx->GetU32(2));
                        if (bne_303) goto label_06b237c;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                        if (ctx->GetU64(2) != ctx->GetU64(20)) {
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 104), ctx->GetU32(2));
                        }
                    label_06b237c:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 100)));
                        // The walk stops only when the link just stored at +100 is -1. Each step
                        // appends one more id to the +4 vector, in chain order.
                        if (ctx->GetU64(2) == ctx->GetU64(20)) break;
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                    }
                }
                // The entry count of the +4 vector is (end - begin) >> 2. Register 16 starts at
                // the last index, so three entries give 2; zero entries give -1 and skip the
                // reverse pass.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                ctx->SetS32(16, (int)(ctx->GetS32(2) + -1));
                bool bltz_285 = (ctx->GetS64(16) < (long)(sbyte)0);
                // Register 6 keeps the +4 word of the record whose id was most recently appended
                // to the +20 vector. It starts at -1.
                ctx->SetS32(6, -1);
                if (!bltz_285) {
                    ctx->SetS32(2, unchecked((int)5308416U));
                    ctx->SetS32(20, unchecked((int)-1171390464U));
                    ctx->SetS32(22, (int)(ctx->GetS32(2) + 1288));
                    ctx->SetU64(20, ctx->GetU64(20) | 35747);
                    ctx->SetS32(30, 44);
                    ctx->SetS32(23, -1);
                    // Register 19 now points at the +20 vector, whose begin, end and capacity are
                    // at +20, +24 and +28.
                    ctx->SetU64(19, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                    while (true) {
                        // Reads the id at index register 16 of the +4 vector, rereading the begin
                        // word on each pass. The id is also stored at sp+32 so that its address
                        // can be passed to the append helper.
                        ctx->SetS32(3, (int)(ctx->GetU32(16) << 2));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                        bool bltz_278 = (ctx->GetS64(5) < (long)(sbyte)0);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(3));
                        // A negative id skips the range check and gives a null record, the same as
                        // an out-of-range id. The record address ends up in register 18.
                        if (bltz_278) goto label_06b2508;
                        ctx->SetS32(4, unchecked((int)5308416U));
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + 1368));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 80)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));
                        {
                            var _res = (long)ctx->GetS32(2) * (long)ctx->GetS32(20);
                            ctx->LO = unchecked((ulong)(int)_res);
                            ctx->HI = unchecked((ulong)(int)(_res >> 32));
                            ctx->SetS32(2, unchecked((int)_res));
                        }
                        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1L : 0L));
                        bool bne_260 = (ctx->GetU64(2) != ctx->GetU64(0));
                        {
                            var _res = (long)ctx->GetS32(3) * (long)ctx->GetS32(30);
                            ctx->LO = unchecked((ulong)(int)_res);
                            ctx->HI = unchecked((ulong)(int)(_res >> 32));
                            ctx->SetS32(2, unchecked((int)_res));
                        }
                        if (bne_260) goto label_06b250c;
                    label_06b2508:
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        goto label_06b2510;
                    label_06b250c:
                        ctx->SetS32(18, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                    // The pass skips ids whose record has -1 at +4, or the same +4 value as the
                    // last id appended. Walking backwards over +4 values [5,5,7] appends the ids
                    // at indexes 2 and 1 and skips index 0.
                    label_06b2510:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
                        if (ctx->GetU64(2) == ctx->GetU64(23)) {
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + -1));
                        } else if (ctx->GetU64(2) == ctx->GetU64(6)) {
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + -1));
                        } else {
                            // The id at sp+32 is appended to the +20 vector. The fast path stores
                            // it at end and advances end by 4. When the vector is full,
                            // sub_0011CBC0 receives register 4 = the +20 vector and register 6 =
                            // sp+32.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8)));
                            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1L : 0L));
                            bool beq_250 = (ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(6, (int)(ctx->GetS32(29) + 32));
                            if (!beq_250) {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24)));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
                                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + 4));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 24), ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(4));
                                goto label_06b2570;
                            }
                            ctx->SetU64(31, 1821320L);
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                            sub_0011CBC0(ctx, ram);
                        // The record's +4 value is remembered for the duplicate test before the
                        // index steps down.
                        label_06b2570:
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
                            ctx->SetS32(16, (int)(ctx->GetS32(16) + -1));
                        }
                        // The pass ends once the index drops below zero, after index 0 has been
                        // handled.
                        if (ctx->GetS64(16) < (long)(sbyte)0) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                    }
                }
                // The third pass visits each id of the +20 vector in order. It appends the 8 bytes
                // at record+20 to the vector at +36, whose begin, end and capacity are at +36, +40
                // and +44 and whose entries are 8 bytes wide.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20)));
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                bool beq_240 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                if (!beq_240) {
                    ctx->SetS32(2, unchecked((int)5308416U));
                    ctx->SetS32(18, unchecked((int)-1171390464U));
                    ctx->SetS32(19, (int)(ctx->GetS32(2) + 1288));
                    ctx->SetU64(18, ctx->GetU64(18) | 35747);
                    ctx->SetS32(22, (int)(ctx->GetS32(19) + 80));
                    ctx->SetS32(20, 44);
                    bool bne_180;
                    do {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20)));
                        ctx->SetS32(3, (int)(ctx->GetU32(16) << 2));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                        bool bltz_231 = (ctx->GetS64(3) < (long)(sbyte)0);
                        // Register 7 receives the record address, or 0 when the id is negative or
                        // not below the record count.
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!bltz_231) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(22) + 4)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 80)));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));
                            {
                                var _res = (long)ctx->GetS32(2) * (long)ctx->GetS32(18);
                                ctx->LO = unchecked((ulong)(int)_res);
                                ctx->HI = unchecked((ulong)(int)(_res >> 32));
                                ctx->SetS32(2, unchecked((int)_res));
                            }
                            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1L : 0L));
                            bool bne_212 = (ctx->GetU64(2) != ctx->GetU64(0));
                            {
                                var _res = (long)ctx->GetS32(3) * (long)ctx->GetS32(20);
                                ctx->LO = unchecked((ulong)(int)_res);
                                ctx->HI = unchecked((ulong)(int)(_res >> 32));
                                ctx->SetS32(2, unchecked((int)_res));
                            }
                            if (bne_212) {
                                ctx->SetS32(7, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                            }
                        }
                        ctx->SetS32(4, (int)(ctx->GetS32(17) + 36));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1L : 0L));
                        bool beq_199 = (ctx->GetU64(2) == ctx->GetU64(0));
                        // Register 6 = record+20 is the source address handed to sub_001D5A20,
                        // with register 4 = the +36 vector, when that vector has no spare
                        // capacity.
                        ctx->SetS32(6, (int)(ctx->GetS32(7) + 20));
                        if (!beq_199) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 40)));
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + 8));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 40), ctx->GetU32(2));
                            // The left/right load pair reads the 8 bytes at record+20..27 into
                            // register 4 whatever their alignment. The store pair writes them to
                            // the old end slot, and end was already advanced by 8.
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 27U);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7) + 20U);
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7U);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3));
                            // The begin of the +20 vector is reread after either path, because the
                            // loop test recomputes the entry count from it.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20)));
                            goto label_06b2D1C;
                        }
                        ctx->SetU64(31, 1821532L);
                        sub_001D5A20(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20)));
                    // The index advances, and the loop repeats while it is below (end - begin) >>
                    // 2 of the +20 vector (unsigned compare), rereading end each time.
                    label_06b2D1C:
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + 1));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1L : 0L));
                        bne_180 = (ctx->GetU64(2) != ctx->GetU64(0));
                        // When the loop ends, register 4 holds the begin of the +20 vector. The
                        // emptiness test below uses it.
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                    } while (bne_180);
                }
                // An empty +20 vector returns 1; register 2 is set to 1 before the branch.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                bool beq_191 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 1);
                if (beq_191) goto label_06b3B9C;
                // Follows the pointer stored at object+0. A non-zero word at its +20 also returns
                // 1 with no further work.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
                bool bne_184 = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                if (bne_184) goto label_06b3B98;
                // Otherwise the id at index 1 of the +4 vector is looked up the same way, giving
                // its record or 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                ctx->SetS32(2, unchecked((int)5308416U));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                bool bltz_173 = (ctx->GetS64(4) < (long)(sbyte)0);
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 1288));
                if (bltz_173) goto label_06b2B80;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 80)));
                ctx->SetS32(3, unchecked((int)-1171390464U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 84)));
                ctx->SetU64(3, ctx->GetU64(3) | 35747);
                ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(6)));
                {
                    var _res = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                    ctx->LO = unchecked((ulong)(int)_res);
                    ctx->HI = unchecked((ulong)(int)(_res >> 32));
                    ctx->SetS32(2, unchecked((int)_res));
                }
                ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(2) ? 1L : 0L));
                bool bne_159 = (ctx->GetU64(2) != ctx->GetU64(0));
                ctx->SetS32(2, 44);
                if (bne_159) goto label_06b2B84;
            label_06b2B80:
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                goto label_06b2B88;
            label_06b2B84:
                {
                    var _res = (long)ctx->GetS32(4) * (long)ctx->GetS32(2);
                    ctx->LO = unchecked((ulong)(int)_res);
                    ctx->HI = unchecked((ulong)(int)(_res >> 32));
                    ctx->SetS32(3, unchecked((int)_res));
                }
                ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(6)));
            // The record's first word selects a 20-byte entry. The base is found by two loads
            // through the pointer at object+0, so a value of 3 starts 60 bytes past that base.
            label_06b2B88:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                ctx->SetS32(4, 20);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                ctx->SetS32(7, (int)(ctx->GetS32(17) + 36));
                {
                    var _res = (long)ctx->GetS32(3) * (long)ctx->GetS32(4);
                    ctx->LO = unchecked((ulong)(int)_res);
                    ctx->HI = unchecked((ulong)(int)(_res >> 32));
                    ctx->SetS32(3, unchecked((int)_res));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                // The first 16 bytes of that entry are copied to sp+0..15 as two unaligned 8-byte
                // moves, so that they can be read back as four words.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7U);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 15U);
                Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2) + 8U);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7U);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15U);
                Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8U);
                // Two midpoints are formed: sp+16 = (word1 + word3) / 2 and sp+20 = (word0 +
                // word2) / 2. Adding the sign bit before the arithmetic shift rounds toward zero,
                // so a sum of 7 gives 3 and a sum of -7 gives -3.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 12)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(5)));
                ctx->SetS32(4, unchecked((int)(ctx->GetU32(3) >> 31)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(6)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
                ctx->SetS32(5, unchecked((int)(ctx->GetU32(2) >> 31)));
                ctx->SetS32(3, (int)(ctx->GetS32(3) >> 1));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(5)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(3));
                ctx->SetS32(2, (int)(ctx->GetS32(2) >> 1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(2));
                // The 8-byte pair at sp+16 is appended to the +36 vector. When it is full,
                // sub_001D5A20 receives register 4 = the vector and register 6 = sp+16. Both paths
                // return 1.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 4)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 8)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1L : 0L));
                bool beq_150 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
                if (!beq_150) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 40)));
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + 8));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 40), ctx->GetU32(2));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23U);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16U);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7U);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3));
                    ctx->SetS32(2, 1);
                    goto label_06b3B9C;
                }
                ctx->SetU64(31, 1821860L);
                ctx->SetS32(6, (int)(ctx->GetS32(29) + 16));
                sub_001D5A20(ctx, ram);
                ctx->SetS32(2, 1);
                goto label_06b3B9C;
            }
            // Unequal ids take the expansion step. Register 18 is the loop index from 0 and
            // register 16 is the table address 5308416+1288. Register 19 points at the vector at
            // +76 (words at +76, +80, +84) and register 21 at the vector at +60 (words at +60,
            // +64, +68).
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(16, (int)(ctx->GetS32(2) + 1288));
            ctx->SetS32(19, (int)(ctx->GetS32(17) + 76));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1821892L);
            ctx->SetS32(21, (int)(ctx->GetS32(17) + 60));
            // sub_001BB1E0 receives the table in register 4 and the current id, still in register
            // 5 from the first load of +100. Its result is saved at sp+40 as the loop limit; zero
            // or less skips to the bookkeeping after the loop.
            sub_001BB1E0(ctx, ram);
            ctx->SetS32(3, (int)(ctx->GetS32(17) + 100));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(2));
            bool blez_133 = (ctx->GetS64(2) <= (long)(sbyte)0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 44), ctx->GetU32(3));
            if (!blez_133) {
                ctx->SetS32(22, unchecked((int)-1171390464U));
                ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(22, ctx->GetU64(22) | 35747);
                ctx->SetU64(30, ctx->GetU64(21) + ctx->GetU64(0));
                // Registers 22, 23 and 30 are set up once for the loop: register 22 holds the
                // count constant, register 23 the table and register 30 the +60 vector. Register
                // 16 starts as the current id and is reread from +100 at the end of each pass.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 100)));
                while (true) {
                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(31, 1821940L);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // sub_001BB1E0 is called again on each pass with the current id. An entry is
                    // read only when the index is non-negative and below this fresh result (signed
                    // compare); otherwise -1 is stored at sp+36.
                    sub_001BB1E0(ctx, ram);
                    bool bltz_127 = (ctx->GetS64(18) < (long)(sbyte)0);
                    ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(2) ? 1L : 0L));
                    if (!bltz_127) {
                        bool beq_120 = (ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, -1);
                        if (beq_120) goto label_06b2F84;
                        // The current record is looked up here, giving 0 for a negative or
                        // out-of-range id, which also leads to -1 at sp+36.
                        bool bltz_115 = (ctx->GetS64(16) < (long)(sbyte)0);
                        ctx->SetS32(5, unchecked((int)5308416U));
                        if (bltz_115) goto label_06b2F90;
                        ctx->SetS32(5, (int)(ctx->GetS32(5) + 1368));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 80)));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(5)));
                        {
                            var _res = (long)ctx->GetS32(2) * (long)ctx->GetS32(22);
                            ctx->LO = unchecked((ulong)(int)_res);
                            ctx->HI = unchecked((ulong)(int)(_res >> 32));
                            ctx->SetS32(2, unchecked((int)_res));
                        }
                        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(2) ? 1L : 0L));
                        bool bne_115 = (ctx->GetU64(2) != ctx->GetU64(0));
                        ctx->SetS32(3, 44);
                        if (bne_115) goto label_06b2F94;
                    label_06b2F90:
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        goto label_06b2F98;
                    label_06b2F94:
                        {
                            var _res = (long)ctx->GetS32(16) * (long)ctx->GetS32(3);
                            ctx->LO = unchecked((ulong)(int)_res);
                            ctx->HI = unchecked((ulong)(int)(_res >> 32));
                            ctx->SetS32(3, unchecked((int)_res));
                        }
                        ctx->SetS32(2, (int)(ctx->GetS32(3) + ctx->GetS32(5)));
                    // For a valid record, the candidate id is read from the word table at
                    // [table+64]. It is indexed by record+12 plus the loop index, scaled by 4, so
                    // +12 = 10 and index 2 read the word at byte offset 48.
                    label_06b2F98:
                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
                            goto label_06b2FA8;
                        }
                    }
                    ctx->SetS32(4, -1);
                label_06b2F84:
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(4));
                    goto label_06b2FC4;
                label_06b2FA8:
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(23) + 64)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(18)));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(3));
                label_06b2FC4:
                    ctx->SetS32(5, unchecked((int)5308416U));
                    // The candidate id at sp+36 is looked up into register 20, which is 0 when the
                    // id is negative or out of range.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
                    bool bltz_82 = (ctx->GetS64(3) < (long)(sbyte)0);
                    ctx->SetS32(2, (int)(ctx->GetS32(5) + 1288));
                    if (bltz_82) goto label_06b3028;
                    ctx->SetS32(6, unchecked((int)5308416U));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 80)));
                    ctx->SetS32(6, (int)(ctx->GetS32(6) + 1368));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));
                    {
                        var _res = (long)ctx->GetS32(2) * (long)ctx->GetS32(22);
                        ctx->LO = unchecked((ulong)(int)_res);
                        ctx->HI = unchecked((ulong)(int)(_res >> 32));
                        ctx->SetS32(2, unchecked((int)_res));
                    }
                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1L : 0L));
                    bool bne_98 = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(2, 44);
                    if (bne_98) goto label_06b302c;
                label_06b3028:
                    ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                    goto label_06b3030;
                label_06b302c:
                    {
                        var _res = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                        ctx->LO = unchecked((ulong)(int)_res);
                        ctx->HI = unchecked((ulong)(int)(_res >> 32));
                        ctx->SetS32(2, unchecked((int)_res));
                    }
                    ctx->SetS32(20, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                label_06b3030:
                    ctx->SetS32(3, unchecked((int)5308416U));
                    // sub_001BAFE8 receives the table, the current id, the candidate id and the
                    // stack pointer in registers 4 to 7. Its float result in f0 is kept in f1. The
                    // 8 bytes at sp+0 are later copied into the candidate record.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 100)));
                    ctx->SetS32(16, (int)(ctx->GetS32(3) + 1288));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1822160L);
                    ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_001BAFE8(ctx, ram);
                    // The current record is looked up again. Its float at +36 plus the helper's
                    // result becomes f20, the candidate sum. Register 16 takes the next index
                    // value.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 100)));
                    bool bltz_21 = (ctx->GetS64(3) < (long)(sbyte)0);
                    ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                    if (bltz_21) goto label_06b3060;
                    ctx->SetS32(5, unchecked((int)5308416U));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 80)));
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 1368));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));
                    {
                        var _res = (long)ctx->GetS32(2) * (long)ctx->GetS32(22);
                        ctx->LO = unchecked((ulong)(int)_res);
                        ctx->HI = unchecked((ulong)(int)(_res >> 32));
                        ctx->SetS32(2, unchecked((int)_res));
                    }
                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1L : 0L));
                    bool bne_12 = (ctx->GetU64(2) != ctx->GetU64(0));
                    ctx->SetS32(5, 44);
                    if (bne_12) goto label_06b3064;
                label_06b3060:
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    goto label_06b3068;
                label_06b3040:
                    ctx->SetS32(2, 1);
                    goto label_06b30A0;
                label_06b3064:
                    {
                        var _res = (long)ctx->GetS32(3) * (long)ctx->GetS32(5);
                        ctx->LO = unchecked((ulong)(int)_res);
                        ctx->HI = unchecked((ulong)(int)(_res >> 32));
                        ctx->SetS32(5, unchecked((int)_res));
                    }
                    ctx->SetS32(2, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                label_06b3068:
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 36)));
                    ctx->SetS32(16, (int)(ctx->GetS32(18) + 1));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 76)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                    bool beq_67 = (ctx->GetU64(4) == ctx->GetU64(2));
                    ctx->F[20] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                    // The +76 vector is searched linearly for the candidate id. A hit sets
                    // register 2 to 1, and reaching end leaves 0; an empty vector skips the
                    // search.
                    if (!beq_67) {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
                        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                        while (true) {
                            bool beq_61 = (ctx->GetU64(7) == ctx->GetU64(2));
                            // The pointer moves past each slot before the match test acts, so the
                            // matching position itself is not kept; the removal loop below
                            // searches again.
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + 4));
                            if (beq_61) goto label_06b3040;
                            if (ctx->GetU64(5) == ctx->GetU64(6)) break;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5))));
                        }
                    }
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                // When the candidate is not in +76, the code searches +60 next, starting from its
                // begin word.
                label_06b30A0:
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 60)));
                        goto label_06b30B4;
                    }
                    // When the candidate is in +76 and its stored +36 is not greater than f20,
                    // nothing changes and the loop moves to the next index.
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 36)));
                    ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
                    bool bc1f_33 = !ctx->Cop1Condition;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40)));
                    if (bc1f_33) goto label_06b3168;
                    ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                    goto label_06b2D10;
                label_06b3150:
                    ctx->SetS32(2, 1);
                    goto label_06b3240;
                // Otherwise the id is removed from +76 at its first match. sub_00463750 receives
                // register 4 = slot, 5 = slot+4 and 6 = bytes after it, and is skipped when the
                // slot is last; end then drops by 4. For three entries with a match at index 0, 8
                // bytes move.
                label_06b3168:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                    if (ctx->GetU64(4) == ctx->GetU64(2)) {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 60)));
                    } else {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                        while (true) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
                            if (ctx->GetU64(2) != ctx->GetU64(3)) {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                            } else {
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                                ctx->SetS32(5, (int)(ctx->GetS32(4) + 4));
                                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1L : 0L));
                                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                                } else {
                                    ctx->SetU64(31, 1822408L);
                                    ctx->SetS32(6, (int)(ctx->GetS32(6) - ctx->GetS32(5)));
                                    sub_00463750(ctx, ram);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                                }
                                ctx->SetS32(2, (int)(ctx->GetS32(2) + -4));
                                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4), ctx->GetU32(2));
                                break;
                            }
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 4));
                            if (ctx->GetU64(4) == ctx->GetU64(2)) break;
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 60)));
                    }
                // The +60 vector is searched for the candidate the same way, and a hit sets
                // register 2 to 1.
                label_06b30B4:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
                    if (ctx->GetU64(3) == ctx->GetU64(2)) {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    } else {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                        while (true) {
                            bool beq_26 = (ctx->GetU64(5) == ctx->GetU64(2));
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + 4));
                            if (beq_26) goto label_06b3150;
                            if (ctx->GetU64(3) == ctx->GetU64(4)) break;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                        }
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                label_06b3240:
                    if (ctx->GetU64(2) == ctx->GetU64(0)) {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 4)));
                    } else {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 36)));
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
                        bool bc1f_3 = !ctx->Cop1Condition;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40)));
                        if (bc1f_3) goto label_06b32C0;
                        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                        goto label_06b2D10;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 8)));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1L : 0L));
                    bool beq_3 = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(6, (int)(ctx->GetS32(29) + 36));
                    if (!beq_3) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 64)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + 4));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 64), ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(4));
                        goto label_06b32C0;
                    }
                    ctx->SetU64(31, 1822580L);
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_0011CBC0(ctx, ram);
                // The candidate record is updated: +36 = f20 and +20..27 = the 8 bytes at sp+0.
                // +40 = sub_001BAEA8's float for (table, candidate id), +32 = +36 plus +40, and
                // +28 = the current id, which is the link the equal-id walk follows.
                label_06b32C0:
                    ctx->SetS32(6, unchecked((int)5308416U));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 36), ctx->GetFpuBits(20));
                    ctx->SetS32(4, (int)(ctx->GetS32(6) + 1288));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7U);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(20) + 27U);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(20) + 20U);
                    ctx->SetU64(31, 1822616L);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 36)));
                    sub_001BAEA8(ctx, ram);
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 36)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 40), ctx->GetFpuBits(0));
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 32), ctx->GetFpuBits(1));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 100)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 28), ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40)));
                    // The next index value is kept, and register 3 holds the limit reloaded from
                    // sp+40.
                    ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                // The loop continues while the index is below the saved limit (signed compare).
                // The current id is reread from +100 for the next pass.
                label_06b2D10:
                    ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(3) ? 1L : 0L));
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 100)));
                }
            }
            // After the loop, the current id is removed from +60 at its first match. The tail is
            // shifted by sub_00463750 unless the match is last, and end drops by 4.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 60)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
            bool beq_7 = (ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 100)));
            if (!beq_7) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                while (true) {
                    if (ctx->GetU64(3) != ctx->GetU64(2)) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
                    } else {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
                        ctx->SetS32(5, (int)(ctx->GetS32(4) + 4));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(6) ? 1L : 0L));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
                        } else {
                            ctx->SetU64(31, 1822716L);
                            ctx->SetS32(6, (int)(ctx->GetS32(6) - ctx->GetS32(5)));
                            sub_00463750(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
                        }
                        ctx->SetS32(2, (int)(ctx->GetS32(2) + -4));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(21) + 4), ctx->GetU32(2));
                        break;
                    }
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 4));
                    if (ctx->GetU64(4) == ctx->GetU64(2)) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                }
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1L : 0L));
            bool beq_9 = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 6 = the word at sp+44, the address of object+100. The full-vector path uses
            // it to append the current id to +76, and the fast path stores the id at end and
            // advances it by 4.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 44)));
            if (!beq_9) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 100)));
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + 4));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 80), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetU32(4));
                goto label_06b34B8;
            }
            ctx->SetU64(31, 1822800L);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0011CBC0(ctx, ram);
        // An empty +60 vector returns 1. Otherwise sub_001BDF90 receives the object, its result is
        // stored at +100 as the next current id, and 0 is returned.
        label_06b34B8:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 60)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(3)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 2));
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(2, 1);
                goto label_06b3B9C;
            }
            ctx->SetU64(31, 1822832L);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001BDF90(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 100), ctx->GetU32(2));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            goto label_06b3B9C;
        label_06b3B98:
            ctx->SetS32(2, 1);
        label_06b3B9C:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
            ctx->SetS32(29, ctx->GetS32(29) + 224);
            // The restored return address in register 31 is passed to the dispatcher to continue
            // after the call.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
