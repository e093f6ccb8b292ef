/*
 * Walks up to six 64-byte records reached through the first argument and builds a list of the
 * active ones, with the record picked by the second argument placed first. It then handles each
 * listed record in turn. For each one it gets or creates a helper object through calls on a global
 * pointer and compares it with the previous record's helper. It fills two runs of keyed 16-bit
 * values, adds more keys chosen by a seven-way selector and, when sub_002515B8 returns an object,
 * sets that object up through a fixed series of calls. A six-word table copied into the frame
 * gives each position a value and drives a group number that rises when neighbouring table words
 * differ. Register 2 returns 0 when a helper object is missing and 1 otherwise.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Works on register state held in ctx and on emulated memory at ram. Arguments arrive in
        /// registers 4 and 5, and each callee returns its result in register 2. Before every direct
        /// call, register 31 is loaded with the address that control should come back to. The
        /// method returns through RuntimeDispatcher.OnReturn with the saved register 31, not by a
        /// plain C# return, except on the unknown jump-table target further down.
        /// </summary>
        public static unsafe void sub_00326A90(CpuContext* ctx, byte* ram)
        {
            // The constant equals the hexadecimal suffix of the method name. When the dispatcher
            // reports true, the entry is handled elsewhere and none of this body runs.
            if (RuntimeDispatcher.CheckEntry(3304080, ctx, ram)) return;
            // Register 29 acts as the stack pointer. It is lowered by 384 bytes here and raised by
            // the same amount just before OnReturn. Every frame offset below, from 0 up to 383, is
            // relative to this new value.
            ctx->SetS32(29, ctx->GetS32(29) + -384);
            ctx->SetS32(2, 5111808);
            // Saves registers 16 to 23 and 30 as full 128-bit values, and register 31 as 64 bits,
            // because the body reuses them freely. The restore block at L17 reads them back from
            // the same offsets, so these offsets must stay in step with it.
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 352), ctx->GetVec(17));
            // Copies the second argument into register 17 before register 5 is overwritten by the
            // table copy just below. Register 17 keeps this value until the record loop starts.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 368), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 336), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 320), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 304), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 288), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 272), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 256), ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 240), ctx->GetVec(30));
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 224), ctx->GetU64(31));
            // Builds the address of a 24-byte table from the base in register 2 and copies it into
            // frame offsets 0 to 23. Each Left/Right pair moves one 8-byte doubleword without
            // depending on alignment. The copy gives the frame six 32-bit words, indexed later by
            // the position counter at frame offset 208.
            ctx->SetS32(7, ctx->GetS32(2) + -27112);
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (ctx->GetU32(7) + 7));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(7));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(7) + 15));
            Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(7) + 8));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(7) + 23));
            Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(7) + 16));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (ctx->GetU32(29) + 7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(29) + 15));
            Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(29) + 8));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(29) + 23));
            Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(29) + 16));
            // Keeps the first argument at frame offset 196, because register 4 is reused for call
            // arguments and is reloaded from this slot many times.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 196), ctx->GetU32(4));
            // Signed test of the second argument against 6. Only indices 0 to 5 name one of the
            // six records.
            ctx->SetU64(2, (ctx->GetS64(17) < 6) ? 1UL : 0UL);
            // Clears a three-word list header at offsets 32, 36 and 40. The code treats these as
            // start, next-free position and limit: appends write at the next-free word while it is
            // below the limit.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36), ctx->GetU32(0));
            bool bc_1 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40), ctx->GetU32(0));
            // When the second argument is below 6, that record is tried first so that it leads the
            // list.
            if (!bc_1)
            {
                ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                // Record address = (word at first argument + 108) + index * 64. For example, index
                // 2 lands 128 bytes past that base.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 108)));
                ctx->SetS32(3, (int)(ctx->GetU32(17) << 6));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                // A nonzero word at record offset 52 marks the record as active. Inactive records
                // are never listed.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 52)));
                bool bc_2 = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 4 is set to the list header's address before the branch, so it is ready
                // as the first argument of sub_00340760.
                ctx->SetS32(4, ctx->GetS32(29) + 32);
                if (!bc_2)
                {
                    // Stages the record address at offset 144 and passes its address in register
                    // 6. Register 5 is zero because the list was just cleared, so both its
                    // next-free word and limit are 0. The append therefore always goes through
                    // sub_00340760 here.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetU32(3));
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 3304252);
                    ctx->SetS32(6, ctx->GetS32(29) + 144);
                    sub_00340760(ctx, ram);
                }
            }
            // Register 16 is the index counter for a pass over all six records. It is compared
            // signed against 6 at the bottom of the loop.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            // Register 4 is reloaded from offset 196 each pass because the calls inside the loop
            // may change it.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 196)));
            while (true)
            {
                // Same 64-byte stride as above: index shifted left by 6, plus the base read from
                // offset 108 of the first argument.
                ctx->SetS32(3, (int)(ctx->GetU32(16) << 6));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 108)));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 52)));
                // Inactive records (word at offset 52 equal to zero) only advance the index.
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                }
                else
                {
                    // The record picked by the second argument was already handled before the
                    // loop, so it is skipped here. This prevents a duplicate entry and keeps the
                    // list at six entries or fewer.
                    bool bc_3 = ctx->GetU64(16) == ctx->GetU64(17);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 36)));
                    if (!bc_3)
                    {
                        // Stages the record address at offset 148 and compares the next-free word
                        // against the limit as unsigned values. When there is room, the record is
                        // appended in place.
                        ctx->SetS32(6, ctx->GetS32(29) + 148);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 40)));
                        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL);
                        bool bc_4 = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 148), ctx->GetU32(3));
                        if (!bc_4)
                        {
                            // In-place append: the next-free word moves forward by 4 bytes, and
                            // the record address is stored at the old position before the jump to
                            // L0.
                            ctx->SetS32(2, ctx->GetS32(5) + 4);
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36), ctx->GetU32(2));
                            bool l_1844 = true;
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5)), ctx->GetU32(3));
                            if (l_1844) goto L0;
                        }
                        // With no room left, sub_00340760 receives the header address in register
                        // 4, the current next-free word in register 5 and the staged value's
                        // address in register 6.
                        ctx->SetU64(31, 3304340);
                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                        sub_00340760(ctx, ram);
                    }
                    L0: 
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                }
                // The index rises by one on every path, so the pass covers indices 0 through 5 and
                // then stops.
                ctx->SetU64(2, (ctx->GetS64(16) < 6) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 196)));
            }
            // Sets up the record loop's frame state. Offset 200 is a group number starting at 1.
            // Offset 204 holds the previous processed record, starting at 0. Offset 208 is the
            // position counter into the six-word table, starting at 0. Offset 212 is a flag set
            // when the helper object differs from the previous one.
            ctx->SetS32(5, 1);
            ctx->SetS32(6, 5308416);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 36)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 200), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 204), ctx->GetU32(0));
            // Adding the large unsigned offset wraps the 32-bit address to a location below the
            // base. Register 30 keeps the word read there as a global pointer, and it is the first
            // argument to many calls below.
            ctx->SetS32(30, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4294944428)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 208), ctx->GetU32(0));
            // An empty list, where start equals next-free, skips all per-record work and goes
            // straight to the closing steps.
            bool bc_5 = ctx->GetU64(17) == ctx->GetU64(2);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 212), ctx->GetU32(0));
            if (!bc_5)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 200)));
                while (true)
                {
                    // Register 20 becomes the current record, read through the list position in
                    // register 17. sub_002517A8 receives the global pointer and the current group
                    // number from offset 200.
                    ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                    ctx->SetU64(31, 3304412);
                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
                    sub_002517A8(ctx, ram);
                    bool bc_6 = ctx->GetU64(2) != ctx->GetU64(0);
                    // The result is stored at record offset 44 before the zero test. A zero result
                    // is then replaced by sub_002518D8's result.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 44), ctx->GetU32(2));
                    // When sub_002517A8 returns zero, sub_002518D8 is called with the same global
                    // pointer and group number. Its result overwrites offset 44, and control jumps
                    // to L1. This path skips both the comparison with the previous record and the
                    // three setup calls.
                    if (!bc_6)
                    {
                        ctx->SetS32(7, 5308416);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 200)));
                        ctx->SetU64(31, 3304436);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4294944428)));
                        sub_002518D8(ctx, ram);
                        bool l_1929 = true;
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 44), ctx->GetU32(2));
                        if (l_1929) goto L1;
                    }
                    // Offset 204 holds the record handled on the previous pass. When it is zero,
                    // as on the first pass, there is nothing to compare with.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 204)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 44)));
                    }
                    else
                    {
                        // Calls the method slot at table offset 168 on the previous record's
                        // helper object. The object's first word points to a table whose slots
                        // pair a signed 16-bit pointer offset with a function address. The offset
                        // is added to the object pointer to form register 4, and the function is
                        // called through the dispatcher. The result is held in register 16.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 44)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 168)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 172)));
                        uint l_2005 = ctx->GetU32(2);
                        ctx->SetU64(31, 3304480);
                        ctx->SetS32(4, (ctx->GetS32(5)) + (ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(l_2005, ctx, ram);
                        // Calls the same slot on the current record's helper object. When both
                        // results match, the helper is treated as unchanged: L2 is reached with
                        // the helper in register 7, offset 212 is left alone, and the three setup
                        // slots are skipped.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 44)));
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 168)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 172)));
                        uint l_2103 = ctx->GetU32(2);
                        ctx->SetU64(31, 3304508);
                        ctx->SetS32(4, (ctx->GetS32(5)) + (ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(l_2103, ctx, ram);
                        if (ctx->GetU64(16) == ctx->GetU64(2))
                        {
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 44)));
                            goto L2;
                        }
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 44)));
                    }
                    // Marks at offset 212 that setup ran for this record. Later, when record
                    // offset 56 is zero, this flag decides whether key filling and helper creation
                    // still happen.
                    ctx->SetS32(3, 1);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 212), ctx->GetU32(3));
                    // Calls the slots at table offsets 24, 128 and 48 on the current helper in
                    // that order. Each time, register 5 is reloaded from record offset 44, because
                    // a call can replace register contents.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 24)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 28)));
                    uint l_2198 = ctx->GetU32(3);
                    ctx->SetU64(31, 3304548);
                    ctx->SetS32(4, (ctx->GetS32(5)) + (ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(l_2198, ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 44)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 128)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 132)));
                    uint l_2292 = ctx->GetU32(3);
                    ctx->SetU64(31, 3304572);
                    ctx->SetS32(4, (ctx->GetS32(5)) + (ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(l_2292, ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 44)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 48)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 52)));
                    uint l_2386 = ctx->GetU32(3);
                    ctx->SetU64(31, 3304596);
                    ctx->SetS32(4, (ctx->GetS32(5)) + (ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(l_2386, ctx, ram);
                    // All paths into L1 reload the helper from record offset 44 into register 7,
                    // which the null test at L2 examines.
                    L1: 
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 44)));
                    // Register 4 is loaded with the position counter before the branch. The
                    // nonzero path uses it as the index into the six-word table.
                    L2: 
                    bool bc_7 = ctx->GetU64(7) != ctx->GetU64(0);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 208)));
                    if (!bc_7)
                    {
                        // A missing helper object ends the whole method. The list storage at the
                        // start word is passed to sub_003C0540 only when that word is nonzero.
                        // Register 2 is set to 0 as the return value, and control goes to L17 for
                        // the register restore.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 36)));
                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL);
                        bool bc_8 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                        if (!bc_8)
                        {
                            ctx->SetS32(3, ctx->GetS32(3) + 4);
                            while (true)
                            {
                                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL);
                                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                            }
                        }
                        bool bc_9 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (bc_9)
                        {
                            goto L17;
                        }
                        ctx->SetU64(31, 3304672);
                        sub_003C0540(ctx, ram);
                        bool l_2469 = true;
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (l_2469) goto L17;
                    }
                    // Reads the six-word table at the current position (frame + counter * 4) and
                    // stores the word at record offset 48. For example, counter 3 reads frame
                    // offset 12.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 196)));
                    ctx->SetS32(2, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 48), ctx->GetU32(4));
                    // Calls the helper's slot at table offset 152. Register 5 is the word at
                    // offset 384 past the record base. That offset lies just after the sixth
                    // 64-byte record, since 6 * 64 = 384.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7))));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 108)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 152)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 156)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 384)));
                    uint l_2591 = ctx->GetU32(6);
                    ctx->SetU64(31, 3304728);
                    ctx->SetS32(4, (ctx->GetS32(7)) + (ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(l_2591, ctx, ram);
                    // A nonzero word at record offset 56 always leads to the key filling below.
                    // When it is zero, the next list position is saved at offset 216, and the work
                    // continues only if the flag at offset 212 was set on this pass. Otherwise
                    // control goes straight to L15.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 56)));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 36)));
                    }
                    else
                    {
                        ctx->SetS32(6, ctx->GetS32(17) + 4);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 212)));
                        bool bc_10 = ctx->GetU64(7) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 216), ctx->GetU32(6));
                        if (bc_10)
                        {
                            goto L15;
                        }
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 36)));
                    }
                    // A zero at record offset 36 only advances the list position. Otherwise
                    // sub_002515B8 looks it up through the global pointer. If that returns an
                    // object, the object goes to sub_002056A8, with zero as the third argument,
                    // and then to sub_002057E0.
                    if (ctx->GetU64(5) == ctx->GetU64(0))
                    {
                        ctx->SetS32(17, ctx->GetS32(17) + 4);
                    }
                    else
                    {
                        ctx->SetU64(31, 3304776);
                        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                        sub_002515B8(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                        bool bc_11 = ctx->GetU64(18) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                        if (!bc_11)
                        {
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 3304800);
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_002056A8(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 3304812);
                            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                            sub_002057E0(ctx, ram);
                        }
                        ctx->SetS32(17, ctx->GetS32(17) + 4);
                    }
                    // Saves the next list position at offset 216 and the address of offset 192 at
                    // offset 220 for L14. Registers 17 and 19 are pointed at record offsets 4 and
                    // 8. Registers 18 and 22 hold the addresses of the key slots at offsets 152
                    // and 156, and register 21 starts the first key at 8.
                    ctx->SetS32(2, ctx->GetS32(29) + 192);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 216), ctx->GetU32(17));
                    ctx->SetS32(21, 8);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 220), ctx->GetU32(2));
                    ctx->SetS32(17, ctx->GetS32(20) + 4);
                    ctx->SetS32(18, ctx->GetS32(29) + 152);
                    ctx->SetS32(19, ctx->GetS32(20) + 8);
                    ctx->SetS32(22, ctx->GetS32(29) + 156);
                    ctx->SetS32(23, ctx->GetS32(29) + 96);
                    ctx->SetS32(4, ctx->GetS32(29) + 64);
                    bool l_2744;
                    // For each key from 8 to 17, the key is stored at offset 152. sub_00256118
                    // fills offset 64 from record offset 4 and the key, and sub_002560F8 fills
                    // offset 80 from record offset 8. A new (key, 0) pair is added only when those
                    // two words match, or when the key is less (signed) than the word at the
                    // pointer sub_00256158 returns for offset 64.
                    do
                    {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 152), ctx->GetU32(21));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3304872);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00256118(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(29) + 80);
                        ctx->SetU64(31, 3304888);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80)));
                        if (ctx->GetU64(3) == ctx->GetU64(2))
                        {
                            ctx->SetS32(16, 1);
                        }
                        else
                        {
                            ctx->SetU64(31, 3304912);
                            ctx->SetS32(4, ctx->GetS32(29) + 64);
                            sub_00256158(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 152)));
                            ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL);
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(16, 1);
                            }
                        }
                        // The pair is built at offsets 128 and 132, with the key in the first word
                        // and zero in the following 16-bit field. sub_00256108 prepares offset 112
                        // from offset 64, and sub_00256168 receives record offset 4, that prepared
                        // value and the pair. The word it leaves at offset 96 replaces offset 64.
                        bool bc_12 = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(29) + 112);
                        if (!bc_12)
                        {
                            ctx->SetU64(31, 3304948);
                            ctx->SetS32(5, ctx->GetS32(29) + 64);
                            sub_00256108(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 132), (ushort)(ctx->GetU32(0)));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetU32(3));
                            ctx->SetS32(6, ctx->GetS32(29) + 112);
                            ctx->SetU64(31, 3304980);
                            ctx->SetS32(7, ctx->GetS32(29) + 128);
                            sub_00256168(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 96)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetU32(2));
                        }
                        // Register 21 is raised before the call, but the key used in this pass is
                        // already stored at offset 152. After sub_00256158, the 16-bit field 4
                        // bytes past its returned pointer is set to zero for that key.
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                        ctx->SetU64(31, 3305000);
                        ctx->SetS32(21, ctx->GetS32(21) + 1);
                        sub_00256158(ctx, ram);
                        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(2) + 4), (ushort)(ctx->GetU32(0)));
                        // Stops once the key reaches 18, so ten keys are handled, 8 through 17.
                        ctx->SetU64(2, (ctx->GetS64(21) < 18) ? 1UL : 0UL);
                        l_2744 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                    } while (l_2744);
                    // Repeats the same pattern for keys 32 to 35. This time the key is kept at
                    // offset 156, and the two compared words are at offsets 48 and 64. The pair is
                    // built at offsets 112 and 116, and the word left at offset 80 replaces offset
                    // 48. Each of these keys also gets a zero 16-bit value.
                    ctx->SetS32(18, 32);
                    ctx->SetS32(21, ctx->GetS32(29) + 80);
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                    while (true)
                    {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 156), ctx->GetU32(18));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3305048);
                        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
                        sub_00256118(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                        ctx->SetU64(31, 3305064);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
                        if (ctx->GetU64(3) == ctx->GetU64(2))
                        {
                            ctx->SetS32(16, 1);
                        }
                        else
                        {
                            ctx->SetU64(31, 3305088);
                            ctx->SetS32(4, ctx->GetS32(29) + 48);
                            sub_00256158(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 156)));
                            ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL);
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(16, 1);
                            }
                        }
                        bool bc_13 = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(29) + 96);
                        if (!bc_13)
                        {
                            ctx->SetU64(31, 3305124);
                            ctx->SetS32(5, ctx->GetS32(29) + 48);
                            sub_00256108(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(22))));
                            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 116), (ushort)(ctx->GetU32(0)));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetU32(3));
                            ctx->SetS32(6, ctx->GetS32(29) + 96);
                            ctx->SetU64(31, 3305156);
                            ctx->SetS32(7, ctx->GetS32(29) + 112);
                            sub_00256168(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU32(2));
                        }
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        ctx->SetU64(31, 3305176);
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                        sub_00256158(ctx, ram);
                        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(2) + 4), (ushort)(ctx->GetU32(0)));
                        ctx->SetU64(2, (ctx->GetS64(18) < 36) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                    }
                    // sub_002509F8 takes the current record and returns an object. Its table
                    // pointer sits at offset 816, and the slot at table offset 264 is called on
                    // it. The first byte at the returned address selects which extra keys to set.
                    ctx->SetU64(31, 3305200);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_002509F8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 816)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 264)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 268)));
                    uint l_4154 = ctx->GetU32(5);
                    ctx->SetU64(31, 3305220);
                    ctx->SetS32(4, (ctx->GetS32(2)) + (ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(l_4154, ctx, ram);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(2))));
                    // Only selector values 0 to 6, compared unsigned, use the jump table. Any
                    // larger value skips straight to L14 without extra keys.
                    ctx->SetU64(2, (ctx->GetU64(3) < 7) ? 1UL : 0UL);
                    bool bc_14 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 5111808);
                    if (!bc_14)
                    {
                        // Jump-table entry address = selector * 4 + (base - 27088). This table
                        // starts 24 bytes after the six-word table copied at entry. For example,
                        // selector 2 reads the word 8 bytes in, which leads to L5.
                        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
                        ctx->SetS32(2, ctx->GetS32(2) + -27088);
                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))));
                        uint l_4260 = ctx->GetU32(4);
                        /* jumptable: l_4260 = [3305260 3305340 3305420 3305500 3305580 3305660 3305828] */
                        if (l_4260 <= 3305420)
                        {
                            if (l_4260 == 3305260) goto L3;
                            if (l_4260 == 3305340) goto L4;
                            if (l_4260 == 3305420) goto L5;
                        }
                        else if (l_4260 <= 3305580)
                        {
                            if (l_4260 == 3305500) goto L6;
                            if (l_4260 == 3305580) goto L7;
                        }
                        else
                        {
                            if (l_4260 == 3305660) goto L8;
                            if (l_4260 == 3305828) goto L12;
                        }
                        // A target outside the seven listed labels is handed to the dispatcher,
                        // and this method returns at once.
                        RuntimeDispatcher.JumpIndirect(l_4260, ctx, ram);
                        return;
                        // Selector 0 sets the 16-bit value for key 16 to 300. It looks the key up
                        // in the same way as the loops above, using offsets 48 and 64 for the
                        // compared words. When the two words match, the lookup goes straight to
                        // L10, which forces the insert.
                        L3: 
                        ctx->SetS32(18, ctx->GetS32(29) + 160);
                        ctx->SetS32(2, 16);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetU32(2));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3305288);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00256118(ctx, ram);
                        ctx->SetS32(21, 300);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 3305304);
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
                        bool bc_15 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        if (bc_15)
                        {
                            goto L10;
                        }
                        ctx->SetU64(31, 3305328);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        sub_00256158(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                        bool l_4335 = true;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 160)));
                        if (l_4335) goto L9;
                        // Selector 1: key 17 with value 300, staged at offset 164.
                        L4: 
                        ctx->SetS32(18, ctx->GetS32(29) + 164);
                        ctx->SetS32(2, 17);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 164), ctx->GetU32(2));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3305368);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00256118(ctx, ram);
                        ctx->SetS32(21, 300);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 3305384);
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
                        bool bc_16 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        if (bc_16)
                        {
                            goto L10;
                        }
                        ctx->SetU64(31, 3305408);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        sub_00256158(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                        bool l_4417 = true;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 164)));
                        if (l_4417) goto L9;
                        // Selector 2: key 11 with value 300, staged at offset 168.
                        L5: 
                        ctx->SetS32(18, ctx->GetS32(29) + 168);
                        ctx->SetS32(2, 11);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 168), ctx->GetU32(2));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3305448);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00256118(ctx, ram);
                        ctx->SetS32(21, 300);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 3305464);
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
                        bool bc_17 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        if (bc_17)
                        {
                            goto L10;
                        }
                        ctx->SetU64(31, 3305488);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        sub_00256158(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                        bool l_4499 = true;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 168)));
                        if (l_4499) goto L9;
                        // Selector 3: key 10 with value 300, staged at offset 172.
                        L6: 
                        ctx->SetS32(18, ctx->GetS32(29) + 172);
                        ctx->SetS32(2, 10);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 172), ctx->GetU32(2));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3305528);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00256118(ctx, ram);
                        ctx->SetS32(21, 300);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 3305544);
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
                        bool bc_18 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        if (bc_18)
                        {
                            goto L10;
                        }
                        ctx->SetU64(31, 3305568);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        sub_00256158(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                        bool l_4581 = true;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 172)));
                        if (l_4581) goto L9;
                        // Selector 4: key 9 with value 300, staged at offset 176.
                        L7: 
                        ctx->SetS32(18, ctx->GetS32(29) + 176);
                        ctx->SetS32(2, 9);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 176), ctx->GetU32(2));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3305608);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00256118(ctx, ram);
                        ctx->SetS32(21, 300);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 3305624);
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
                        bool bc_19 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        if (bc_19)
                        {
                            goto L10;
                        }
                        ctx->SetU64(31, 3305648);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        sub_00256158(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                        bool l_4663 = true;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 176)));
                        if (l_4663) goto L9;
                        // Selector 5: key 14 with value 300, staged at offset 180.
                        L8: 
                        ctx->SetS32(18, ctx->GetS32(29) + 180);
                        ctx->SetS32(2, 14);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 180), ctx->GetU32(2));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3305688);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00256118(ctx, ram);
                        ctx->SetS32(21, 300);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 3305704);
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
                        bool bc_20 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        if (bc_20)
                        {
                            goto L10;
                        }
                        ctx->SetU64(31, 3305728);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        sub_00256158(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 180)));
                        // Shared tail of selectors 0 to 5. Register 2 holds the staged key and
                        // register 3 the word returned through sub_00256158, and a key below that
                        // word forces the insert.
                        L9: 
                        ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            goto L11;
                        }
                        L10: 
                        ctx->SetS32(16, 1);
                        // When register 16 is set, the (key, 0) pair is built at offsets 112 and
                        // 116 from the key slot in register 18 and added with sub_00256168. The
                        // word left at offset 80 becomes the new lookup word at offset 48.
                        L11: 
                        bool bc_21 = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(16, ctx->GetS32(29) + 80);
                        if (!bc_21)
                        {
                            ctx->SetS32(4, ctx->GetS32(29) + 96);
                            ctx->SetU64(31, 3305772);
                            ctx->SetS32(5, ctx->GetS32(29) + 48);
                            sub_00256108(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 116), (ushort)(ctx->GetU32(0)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetU32(3));
                            ctx->SetS32(6, ctx->GetS32(29) + 96);
                            ctx->SetU64(31, 3305804);
                            ctx->SetS32(7, ctx->GetS32(29) + 112);
                            sub_00256168(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU32(2));
                        }
                        // Writes the value in register 21, which is 300 on these paths, into the
                        // 16-bit field 4 bytes past the pointer sub_00256158 returns. Control then
                        // goes to L14.
                        ctx->SetU64(31, 3305820);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        sub_00256158(ctx, ram);
                        bool l_4795 = true;
                        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(2) + 4), (ushort)(ctx->GetU32(21)));
                        if (l_4795) goto L14;
                        // Selector 6 sets two keys to 200: key 11, staged at offset 184, and then
                        // key 17, staged at offset 188.
                        L12: 
                        ctx->SetS32(18, ctx->GetS32(29) + 184);
                        ctx->SetS32(2, 11);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 184), ctx->GetU32(2));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3305856);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00256118(ctx, ram);
                        ctx->SetS32(21, 200);
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                        ctx->SetU64(31, 3305872);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
                        bool bc_22 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!bc_22)
                        {
                            ctx->SetU64(31, 3305896);
                            ctx->SetS32(4, ctx->GetS32(29) + 48);
                            sub_00256158(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 184)));
                            ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                goto L13;
                            }
                        }
                        ctx->SetS32(16, 1);
                        L13: 
                        bool bc_23 = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(16, ctx->GetS32(29) + 80);
                        if (!bc_23)
                        {
                            ctx->SetS32(4, ctx->GetS32(29) + 96);
                            ctx->SetU64(31, 3305940);
                            ctx->SetS32(5, ctx->GetS32(29) + 48);
                            sub_00256108(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 116), (ushort)(ctx->GetU32(0)));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetU32(3));
                            ctx->SetS32(6, ctx->GetS32(29) + 96);
                            ctx->SetU64(31, 3305972);
                            ctx->SetS32(7, ctx->GetS32(29) + 112);
                            sub_00256168(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU32(2));
                        }
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        ctx->SetU64(31, 3305992);
                        // Register 22 holds 200 for the second key because register 21 is needed
                        // as the first key's value, and both survive the calls in between.
                        ctx->SetS32(22, 200);
                        sub_00256158(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(2) + 4), (ushort)(ctx->GetU32(21)));
                        ctx->SetS32(18, ctx->GetS32(29) + 188);
                        ctx->SetS32(2, 17);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 188), ctx->GetU32(2));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetU64(31, 3306028);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_00256118(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 3306040);
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                        sub_002560F8(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 64)));
                        if (ctx->GetU64(3) == ctx->GetU64(2))
                        {
                            ctx->SetS32(16, 1);
                        }
                        else
                        {
                            ctx->SetU64(31, 3306064);
                            ctx->SetS32(4, ctx->GetS32(29) + 48);
                            sub_00256158(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 188)));
                            ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(3)) ? 1UL : 0UL);
                            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(16, 1);
                            }
                        }
                        bool bc_24 = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(16, ctx->GetS32(29) + 80);
                        if (!bc_24)
                        {
                            ctx->SetS32(4, ctx->GetS32(29) + 96);
                            ctx->SetU64(31, 3306104);
                            ctx->SetS32(5, ctx->GetS32(29) + 48);
                            sub_00256108(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(29) + 116), (ushort)(ctx->GetU32(0)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetU32(3));
                            ctx->SetS32(6, ctx->GetS32(29) + 96);
                            ctx->SetU64(31, 3306136);
                            ctx->SetS32(7, ctx->GetS32(29) + 112);
                            sub_00256168(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 80)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU32(2));
                        }
                        ctx->SetU64(31, 3306152);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        sub_00256158(ctx, ram);
                        Ps2Memory.Write16(ctx, ram, (ctx->GetU32(2) + 4), (ushort)(ctx->GetU32(22)));
                    }
                    // Creates a new object for this record. Offset 192 is cleared, and its
                    // address, read back from offset 220, goes to sub_00251980 together with the
                    // global pointer and zero. Register 16 keeps the helper from record offset 44
                    // across that call.
                    L14: 
                    ctx->SetS32(3, 5308416);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 220)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294944428)));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 44)));
                    ctx->SetU64(31, 3306184);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 192), ctx->GetU32(0));
                    sub_00251980(ctx, ram);
                    ctx->SetS32(7, 5308416);
                    // The word sub_00251980 left at offset 192 goes with the global pointer and
                    // the helper to sub_002055D8. It then goes to sub_00251430 with 37 and 27, and
                    // finally to sub_00250DE0, whose result becomes the new record offset 36.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 192)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4294944428)));
                    ctx->SetU64(31, 3306204);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_002055D8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 192)));
                    ctx->SetS32(5, 37);
                    ctx->SetU64(31, 3306220);
                    ctx->SetS32(6, 27);
                    sub_00251430(ctx, ram);
                    ctx->SetU64(31, 3306228);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 192)));
                    sub_00250DE0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 36), ctx->GetU32(2));
                    // Every path reaches this point, whether or not the key filling ran.
                    // sub_002515B8 looks up record offset 36 through the global pointer. A zero
                    // result skips to the end-of-iteration check, so the counter, the group number
                    // and the previous-record slot stay unchanged.
                    L15: 
                    ctx->SetS32(2, 5308416);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 36)));
                    ctx->SetU64(31, 3306248);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944428)));
                    sub_002515B8(ctx, ram);
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    bool bc_25 = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 36)));
                    if (!bc_25)
                    {
                        // The sign-extended 16-bit field at offset 4 of the found object is copied
                        // to record offset 40.
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 4)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(20) + 40), ctx->GetU32(2));
                        // A zero word at offset 12 of the found object also skips the rest.
                        // Otherwise that word stays in register 19 and is passed to sub_0019E910
                        // with record offset 32.
                        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 12)));
                        bool bc_26 = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 36)));
                        if (!bc_26)
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 32)));
                            ctx->SetU64(31, 3306292);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_0019E910(ctx, ram);
                            ctx->SetU64(31, 3306300);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            // The object from sub_002509F8 is kept in register 17. The current
                            // position counter is written to its offset 128.
                            sub_002509F8(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 208)));
                            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 128), ctx->GetU32(3));
                            // Calls the helper's slot at table offset 376 and passes its result as
                            // register 5 to the slot at table offset 520 of the register 17
                            // object. Register 6 carries the found object's 16-bit field. Register
                            // 7 is 1 when the counter is nonzero, so only the first handled record
                            // passes 0.
                            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 44)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21))));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 376)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 380)));
                            uint l_5954 = ctx->GetU32(2);
                            ctx->SetU64(31, 3306336);
                            ctx->SetS32(4, (ctx->GetS32(21)) + (ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(l_5954, ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 208)));
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 816)));
                            ctx->SetU64(7, (ctx->GetU64(0) < ctx->GetU64(4)) ? 1UL : 0UL);
                            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 4)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 520)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 524)));
                            uint l_6087 = ctx->GetU32(2);
                            ctx->SetU64(31, 3306372);
                            ctx->SetS32(4, (ctx->GetS32(17)) + (ctx->GetS32(4)));
                            RuntimeDispatcher.CallIndirect(l_6087, ctx, ram);
                            // sub_00349850 receives the first argument, the found object and the
                            // register 17 object.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 196)));
                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 3306388);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_00349850(ctx, ram);
                            // sub_001249A0 is called with the address 136 bytes into the register
                            // 17 object and zero. Register 6 becomes 1 only when it returned zero,
                            // and that flag goes to sub_00251430 with code 39.
                            ctx->SetS32(4, ctx->GetS32(17) + 136);
                            ctx->SetU64(31, 3306400);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_001249A0(ctx, ram);
                            ctx->SetU64(6, (ctx->GetU64(2) < 1UL) ? 1UL : 0UL);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 3306416);
                            ctx->SetS32(5, 39);
                            sub_00251430(ctx, ram);
                            // Five sub_00250B40 calls on the record and the found object, with
                            // register 6 and register 7 pairs (0, 2), (4, 6), (8, 17), (32, 35)
                            // and (48, 48), in that order.
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 3306436);
                            ctx->SetS32(7, 2);
                            sub_00250B40(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(6, 4);
                            ctx->SetU64(31, 3306456);
                            ctx->SetS32(7, 6);
                            sub_00250B40(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(6, 8);
                            ctx->SetU64(31, 3306476);
                            ctx->SetS32(7, 17);
                            sub_00250B40(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(6, 32);
                            ctx->SetU64(31, 3306496);
                            ctx->SetS32(7, 35);
                            sub_00250B40(ctx, ram);
                            ctx->SetS32(7, 48);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 3306516);
                            ctx->SetS32(6, 48);
                            sub_00250B40(ctx, ram);
                            // The sign-extended table word stored earlier at record offset 48 goes
                            // to sub_00251430 with code 47.
                            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(20) + 48)));
                            ctx->SetS32(5, 47);
                            ctx->SetU64(31, 3306532);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            sub_00251430(ctx, ram);
                            ctx->SetU64(31, 3306540);
                            // The result of sub_001319A8, called on the address 108 bytes into the
                            // found object, goes to sub_00251430 with code 7.
                            ctx->SetS32(4, ctx->GetS32(18) + 108);
                            sub_001319A8(ctx, ram);
                            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 3306556);
                            ctx->SetS32(5, 7);
                            sub_00251430(ctx, ram);
                            // Offsets 48 and 64 are reused here as output areas. sub_0025EA20
                            // fills offset 48 from the register 17 object, and sub_001D9FD8 passes
                            // it on with the register 19 object. Then offset 64 is filled from 64
                            // bytes into that object and passed to sub_001DA0C8. Registers 22 and
                            // 17 keep these two addresses for the closing sub_00261698 calls.
                            ctx->SetS32(16, ctx->GetS32(29) + 48);
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 3306576);
                            ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0025EA20(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 3306588);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_001D9FD8(ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(29) + 64);
                            ctx->SetS32(5, ctx->GetS32(17) + 64);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 3306608);
                            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_0025EA20(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetU64(31, 3306620);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_001DA0C8(ctx, ram);
                            ctx->SetU64(31, 3306628);
                            // The result of sub_00250DD8 is stored in the first word of the found
                            // object.
                            sub_00250DD8(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)), ctx->GetU32(2));
                            // The value chosen for sub_00251B28 depends on how the table word at
                            // record offset 48 compares with a global word, read through another
                            // wrapped offset from a different base.
                            ctx->SetS32(2, 4849664);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944504)));
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 48)));
                            bool bc_27 = !(ctx->GetU64(16) == ctx->GetU64(4));
                            ctx->SetS32(3, 5308416);
                            if (!bc_27)
                            {
                                // On a match, the found object's 16-bit field is written 24 bytes
                                // past the global pointer. The table word is sign-extended from
                                // its low 16 bits: shifting left by 16 and then arithmetically
                                // right by 16 turns 131071 into -1. That value goes to
                                // sub_00251430 with code 43.
                                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(18) + 4)));
                                ctx->SetS32(6, (int)(ctx->GetU32(16) << 16));
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                ctx->SetS32(6, ctx->GetS32(6) >> 16);
                                Ps2Memory.Write16(ctx, ram, (ctx->GetU32(30) + 24), (ushort)(ctx->GetU32(2)));
                                ctx->SetU64(31, 3306680);
                                ctx->SetS32(5, 43);
                                sub_00251430(ctx, ram);
                                bool l_6588 = true;
                                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                                if (l_6588) goto L16;
                            }
                            // On a mismatch, the XOR test against 5 is true only when the word
                            // 20272 bytes past the base equals 5. In that case the global word
                            // replaces the table word as the value passed on.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20272)));
                            ctx->SetU64(2, ctx->GetU64(2) ^ 5UL);
                            if (ctx->GetU64(2) == 0UL)
                            {
                                ctx->SetU64(16, ctx->GetU64(4));
                            }
                            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                            // sub_00251B28 receives the global pointer, the helper object, the
                            // chosen value and 1.
                            L16: 
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->SetU64(31, 3306720);
                            ctx->SetS32(7, 1);
                            sub_00251B28(ctx, ram);
                            // The current record becomes the previous record for the next pass,
                            // and the position counter rises by one. At most one list entry is
                            // added per record index, so the counter reaches at most 5 before each
                            // table read.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 208)));
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 204), ctx->GetU32(20));
                            ctx->SetS32(5, ctx->GetS32(5) + 1);
                            ctx->SetU64(2, (ctx->GetS64(5) < 6) ? 1UL : 0UL);
                            bool bc_28 = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 208), ctx->GetU32(5));
                            // While the counter is below 6, table[counter] is compared with
                            // table[counter - 1]. The group number at offset 200 rises by one only
                            // when they differ. For example, after the first record the counter is
                            // 1; if table[1] differs from table[0], the group number goes from 1
                            // to 2 for the next sub_002517A8 call.
                            if (!bc_28)
                            {
                                ctx->SetS32(2, ctx->GetS32(5) + -1);
                                ctx->SetS32(3, (int)(ctx->GetU32(5) << 2));
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                                ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(3));
                                ctx->SetS32(5, ctx->GetS32(29) + ctx->GetS32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 200)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
                                ctx->SetS32(4, ctx->GetS32(6) + 1);
                                ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(2));
                                if (!(ctx->GetU64(3) == 0UL))
                                {
                                    ctx->SetU64(6, ctx->GetU64(4));
                                }
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 200), ctx->GetU32(6));
                            }
                            // Both output areas filled by sub_0025EA20 go to sub_00261698 with 2,
                            // first the one at offset 64 and then the one at offset 48.
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(31, 3306804);
                            ctx->SetS32(5, 2);
                            sub_00261698(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                            ctx->SetU64(31, 3306816);
                            ctx->SetS32(5, 2);
                            sub_00261698(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 36)));
                        }
                    }
                    // Moves to the list position saved at offset 216. The loop ends when that
                    // position reaches the next-free word, which register 2 holds on every path to
                    // this point.
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 216)));
                    if (ctx->GetU64(17) == ctx->GetU64(2)) break;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 200)));
                }
            }
            // After all records, the first listed record's offset 36 is looked up through
            // sub_002515B8. When that lookup finds an object, it is passed to sub_00251430 with
            // code 47 and zero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
            bool bc_29 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, 5308416);
            if (!bc_29)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 36)));
                ctx->SetU64(31, 3306860);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4294944428)));
                sub_002515B8(ctx, ram);
                bool bc_30 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                if (!bc_30)
                {
                    ctx->SetS32(5, 47);
                    ctx->SetU64(31, 3306880);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00251430(ctx, ram);
                }
            }
            // Writes 1 into the 16-bit field 74 bytes into an object reached through yet another
            // wrapped global offset.
            ctx->SetS32(3, 5308416);
            ctx->SetS32(4, 1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294944384)));
            Ps2Memory.Write16(ctx, ram, (ctx->GetU32(2) + 74), (ushort)(ctx->GetU32(4)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 36)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                while (true)
                {
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 32)));
            }
            // Passes the list storage to sub_003C0540 when its start word is nonzero and returns 1
            // in register 2 as the success result.
            bool bc_31 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!bc_31)
            {
                ctx->SetU64(31, 3306964);
                sub_003C0540(ctx, ram);
                ctx->SetS32(2, 1);
            }
            // Shared exit for both results. The saved registers are read back from the offsets
            // used at entry, and register 31 regains the caller's return address.
            L17: 
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 368)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 352)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 336)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 320)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 304)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 288)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 272)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 256)));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 224)));
            // Raising register 29 by 384 releases the frame, and OnReturn continues at the
            // restored register 31.
            ctx->SetS32(29, ctx->GetS32(29) + 384);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
