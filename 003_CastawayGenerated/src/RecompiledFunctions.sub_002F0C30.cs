/*
 * Picks one of several actions by calling sub_0047C808 repeatedly, each time with r4 set to
 * 5046272 plus a different offset and with the caller's r5 value; the first call that returns zero
 * selects the action. Guest registers are reached by number through ctx, with r29 as the stack
 * pointer and r31 as the return address. The arguments arrive in r4, r5 and r6 and are kept in
 * r18, r16 and r17 for the whole method, and each callee returns its result in r2. The
 * first-offset action looks up an entry through sub_002FA2B8 and sub_002FA2F8, reads halfwords
 * from it, and ends with sub_002737C8 on a guest word that is created on first need and then
 * cached. The later offsets scan a table of 24-byte records, fill stack scratch words through
 * sub_003D6C98, or call sub_002FA070 or sub_002FA4B8.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Values pass between this method and its callees only through the numbered registers in ctx
    /// and through guest memory at ram.
    /// </summary>
    public static unsafe void sub_002F0C30(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the method returns at once, before it
        // touches the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x002F0C30u, ctx, ram)) return;
        // Opens a 176-byte frame. The save slots run from r29+16 (r31, 8 bytes) up to r29+160
        // (r16, 16 bytes), which leaves r29+0 to r29+15 as scratch words that sub_003D6C98 fills
        // later.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // Callee-saved registers are stored as full 128-bit values so the epilogue can restore
        // them exactly. r18 must be saved here, before the next line overwrites it.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(18));
        // Adding register 0, which always reads zero, makes this a plain copy. r18 holds the first
        // argument for the whole method, because r4 is reused for every call.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144u), ctx->GetVec(17));
        // r16 keeps the second argument, which is passed again as r5 to each later sub_0047C808
        // call.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        // Every sub_0047C808 call builds r4 as this base plus an offset. r4 is reset to the base
        // after each call because the callee may leave a different value in it.
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(20));
        // r17 keeps the third argument, which sub_003D6C98 later receives as r4.
        ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31));
        // r31 is loaded with the guest address that follows this call site, the same kind of value
        // this method hands to RuntimeDispatcher.OnReturn at its end.
        ctx->SetU64(31, 0x002F0C74u);
        // First test: r4 = 5046272 + 20808 = 5067080, and r5 still holds the caller's second
        // argument.
        ctx->SetS32(4, ctx->GetS32(4) + 20808);
        sub_0047C808(ctx, ram);
        // A zero result in r2 selects the lookup branch below. Any other value goes to the chain
        // of further offsets in the else branch.
        bool firstDiffers = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, 5046272);
        if (!firstDiffers)
        {
            ctx->SetU64(31, 0x002F0C84u);
            // sub_002FA2B8 receives the first argument, and its result is kept in r17. If that
            // result is zero, nothing else runs and control goes to the epilogue.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_002FA2B8(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // r4 is loaded before the test so that it is already set as the first argument for
            // sub_002FA2F8.
            bool noEntry = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (!noEntry)
            {
                ctx->SetU64(31, 0x002F0C98u);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                sub_002FA2F8(ctx, ram);
                // r23 starts at 1 and is cleared only when sub_002FA2F8 returns nonzero. Its value
                // at the end of this branch decides which constant goes to sub_002737C8.
                ctx->SetS32(23, 1);
                bool checkFailed = ctx->GetU64(2) == ctx->GetU64(0);
                // r30 + 10540 = 4794668 is the guest word holding the cached value that every path
                // below reads.
                ctx->SetS32(30, 4784128);
                if (!checkFailed)
                {
                    // The entry's halfword at offset 32 is copied, zero-extended, to 4849664 +
                    // 4294942156. The uint addition wraps modulo 2^32, so the address is 4849664 -
                    // 25140 = 4824524.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17) + 32u)));
                    ctx->SetS32(16, 4849664);
                    // sub_002FA3E0 receives the word at offset 228 of the first argument.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 228u)));
                    // r23 is cleared here. Only the failure cases after sub_002E9648 below set it
                    // back to 1.
                    ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002F0CBCu);
                    Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(16) + 4294942156u), (ushort)(ctx->GetU32(2)));
                    sub_002FA3E0(ctx, ram);
                    // The entry's halfword at offset 34, read signed into r3, decides the path.
                    // The table branch (the else) runs when the value is 5, or when the value is 1
                    // and sub_002FA3E0 returned zero. Every other case runs the sub_001DDD08
                    // branch. Either way, r4 ends up holding the same halfword zero-extended.
                    bool flagSet = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17) + 34u)));
                    bool stateIsOne = false;
                    if (!flagSet)
                    {
                        ctx->SetS32(2, 1);
                        stateIsOne = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17) + 34u)));
                        if (!stateIsOne)
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17) + 34u)));
                    }
                    bool stateNotFive = false;
                    if (!stateIsOne)
                    {
                        ctx->SetS32(2, 5);
                        stateNotFive = ctx->GetU64(3) != ctx->GetU64(2);
                        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17) + 34u)));
                    }
                    // For example, result 0 with halfword 1 makes stateIsOne true and leaves
                    // stateNotFive false, so the else runs. Result 3 with halfword 1 makes
                    // stateIsOne false, and since 1 != 5, this branch runs.
                    if (stateNotFive)
                    {
                        ctx->SetU64(31, 0x002F0CE8u);
                        // sub_001DDD08 receives the zero-extended offset-34 halfword. Its result
                        // goes to sub_001B3E98 together with the signed halfword stored at 4824524
                        // above, and that result goes on to sub_001B2060.
                        sub_001DDD08(ctx, ram);
                        ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 4294942156u)));
                        ctx->SetU64(31, 0x002F0CF4u);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_001B3E98(ctx, ram);
                        ctx->SetU64(31, 0x002F0CFCu);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_001B2060(ctx, ram);
                        // The word at 4794668 is created on first need. If it is zero,
                        // sub_003C03B0(140) runs, its result passes through sub_00273678, and the
                        // value is stored back and reused afterwards. The same step appears twice
                        // more below.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 10540u)));
                        bool handleSet = ctx->GetU64(3) != ctx->GetU64(0);
                        // r4 is preloaded with the cached word, so when the word is already
                        // nonzero it is the first argument of sub_002737C8 as it stands.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 10540u)));
                        if (!handleSet)
                        {
                            ctx->SetU64(31, 0x002F0D10u);
                            ctx->SetS32(4, 140);
                            sub_003C03B0(ctx, ram);
                            ctx->SetU64(31, 0x002F0D18u);
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_00273678(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(30) + 10540u), ctx->GetU32(2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 10540u)));
                        }
                        // r5 is built from an upper part (-797507584) with a lower part OR-ed in
                        // (27171), then passed to sub_002737C8 with the cached word.
                        ctx->SetS32(5, -797507584);
                        ctx->SetU64(31, 0x002F0D2Cu);
                        ctx->SetU64(5, ctx->GetU64(5) | 27171u);
                        sub_002737C8(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002F0D38u);
                        ctx->SetS32(5, 1);
                        // sub_002FA070 receives the first argument and 1. The second-offset path
                        // in the outer else calls it with 0 instead.
                        sub_002FA070(ctx, ram);
                    }
                    else
                    {
                        // Shifting left 16 and then arithmetic right 16 sign-extends the low
                        // halfword of r4. For example, 0xFFFF becomes -1, and 5 stays 5.
                        ctx->SetS32(2, (int)(ctx->GetU32(4) << 16));
                        // r19 defaults to 1 and changes only when the table scan below finds a
                        // matching record. A zero r19 later blocks sub_002FA0F0.
                        ctx->SetS32(19, 1);
                        ctx->SetS32(2, ctx->GetS32(2) >> 16);
                        ctx->SetS32(3, 5);
                        ctx->SetS32(30, 4784128);
                        bool stateDiffers = ctx->GetU64(2) != ctx->GetU64(3);
                        // r22 = first argument + 748 is the argument for sub_002E9648 after the
                        // scan.
                        ctx->SetS32(22, ctx->GetS32(18) + 748);
                        if (!stateDiffers)
                        {
                            // The scan runs only when the halfword is 5. It covers 24-byte records
                            // from 4849664 - 25136 = 4824528 up to 4824528 + 936 = 4825464, which
                            // is 39 records.
                            ctx->SetS32(2, 4849664);
                            ctx->SetS32(3, 5308416);
                            ctx->SetS32(16, ctx->GetS32(2) + -25136);
                            // r21 = 5308416 + 19376 = 5327792, so sub_0034D6A0 receives 5327796 in
                            // r4.
                            ctx->SetS32(21, ctx->GetS32(3) + 19376);
                            ctx->SetS32(20, ctx->GetS32(16) + 936);
                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17) + 32u)));
                            // Each pass compares a record's first word with the entry's signed
                            // halfword at offset 32. The first match calls sub_0034D6A0 with the
                            // record's words at offsets 16, 20 and 12, stores the result in r19
                            // and sets r4 to 1. With no match, the loop stops at the table end and
                            // r19 is still 1.
                            while (true)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                                if (ctx->GetU64(2) != ctx->GetU64(3))
                                {
                                    ctx->SetS32(16, (int)ctx->GetU32(16) + 24);
                                }
                                else
                                {
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16u)));
                                    ctx->SetS32(4, (int)ctx->GetU32(21) + 4);
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 20u)));
                                    ctx->SetU64(31, 0x002F0D98u);
                                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 12u)));
                                    sub_0034D6A0(ctx, ram);
                                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(4, 1);
                                    ctx->SetS32(16, (int)ctx->GetU32(16) + 24);
                                }
                                // The loop ends once r16 reaches r20 or r4 is nonzero. r4 was
                                // cleared before the loop, so only a match sets it.
                                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(20) ? 1 : 0));
                                if (ctx->GetU64(2) == ctx->GetU64(0) || ctx->GetU64(4) != ctx->GetU64(0))
                                    break;
                                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(17) + 32u)));
                            }
                        }
                        ctx->SetU64(31, 0x002F0DC0u);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        // If sub_002E9648 returns zero, or if r19 is zero, r23 is set to 1.
                        // Otherwise sub_002FA0F0 runs with the first argument and 0, and r23 stays
                        // 0.
                        sub_002E9648(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(23, 1);
                        }
                        else
                        {
                            bool noResult = ctx->GetU64(19) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            if (!noResult)
                            {
                                ctx->SetU64(31, 0x002F0DD8u);
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_002FA0F0(ctx, ram);
                            }
                            else
                            {
                                ctx->SetS32(23, 1);
                            }
                        }
                    }
                }
                // Every path with a nonzero sub_002FA2B8 entry reaches this point. A nonzero r23
                // selects 939786240 | 8607, and a zero r23 selects -797507584 | 27171. The
                // sub_001DDD08 branch keeps r23 at 0, so it passes the latter value to
                // sub_002737C8 once more here.
                bool flagClear = ctx->GetU64(23) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 10540u)));
                if (!flagClear)
                {
                    bool haveHandle = ctx->GetU64(2) != ctx->GetU64(0);
                    // r5 is set both before and after the create step, because the calls to
                    // sub_003C03B0 and sub_00273678 in between may leave r5 changed.
                    ctx->SetS32(5, 939786240);
                    if (!haveHandle)
                    {
                        ctx->SetU64(31, 0x002F0DFCu);
                        ctx->SetS32(4, 140);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x002F0E04u);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(30) + 10540u), ctx->GetU32(2));
                        ctx->SetS32(5, 939786240);
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 10540u)));
                    ctx->SetU64(31, 0x002F0E18u);
                    ctx->SetU64(5, ctx->GetU64(5) | 8607u);
                    sub_002737C8(ctx, ram);
                }
                else
                {
                    // This is the same create-on-zero step, testing the word already loaded into
                    // r2 at the branch point.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x002F0E30u);
                        ctx->SetS32(4, 140);
                        sub_003C03B0(ctx, ram);
                        ctx->SetU64(31, 0x002F0E38u);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_00273678(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(30) + 10540u), ctx->GetU32(2));
                    }
                    ctx->SetS32(5, -797507584);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(30) + 10540u)));
                    ctx->SetU64(31, 0x002F0E4Cu);
                    ctx->SetU64(5, ctx->GetU64(5) | 27171u);
                    sub_002737C8(ctx, ram);
                }
            }
        }
        else
        {
            // Each further test sets r5 to the second argument and r4 to 5046272 plus 20824,
            // 20840, 20856, 20880, 20904, 20912, 20928 or 20944 in turn. The first zero result
            // picks the action. A zero from the third, fourth or seventh test, or a nonzero ninth,
            // does nothing.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002F0E60u);
            ctx->SetS32(4, (int)ctx->GetU32(4) + 20824);
            sub_0047C808(ctx, ram);
            bool secondDiffers = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!secondDiffers)
            {
                // Second test zero: sub_002FA070 runs with the first argument and 0.
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002F0E74u);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_002FA070(ctx, ram);
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002F0E88u);
                ctx->SetS32(4, (int)ctx->GetU32(4) + 20840);
                sub_0047C808(ctx, ram);
                bool thirdMatches = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, 5046272);
                if (!thirdMatches)
                {
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002F0E9Cu);
                    ctx->SetS32(4, (int)ctx->GetU32(4) + 20856);
                    sub_0047C808(ctx, ram);
                    bool fourthMatches = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, 5046272);
                    if (!fourthMatches)
                    {
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002F0EB0u);
                        ctx->SetS32(4, (int)ctx->GetU32(4) + 20880);
                        sub_0047C808(ctx, ram);
                        // A nonzero fifth test continues to the sixth. A zero result goes to the
                        // record scan in the final else.
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(4, 5046272);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002F0F44u);
                            ctx->SetS32(4, (int)ctx->GetU32(4) + 20904);
                            sub_0047C808(ctx, ram);
                            bool sixthDiffers = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(4, 5046272);
                            if (!sixthDiffers)
                            {
                                // Sixth test zero: sub_003D6C98 receives the third argument,
                                // 5046272 + 18784, and a pointer to the scratch word at r29. That
                                // word is cleared first, so it holds 0 unless the callee writes
                                // it.
                                ctx->SetS32(5, 5046272);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                ctx->SetS32(5, (int)ctx->GetU32(5) + 18784);
                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU32(0));
                                ctx->SetU64(31, 0x002F0F64u);
                                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_003D6C98(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 240u)));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 236u)));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                                // The gap between the words at offsets 240 and 236 of the first
                                // argument, shifted right 2, counts 4-byte slots; for example,
                                // 0x1010 and 0x1000 give 4. The compare is signed, so a negative
                                // scratch value also counts as below.
                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                                bool notBelow = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
                                if (!notBelow)
                                {
                                    // When the value is below the count, it is stored at offset
                                    // 232 and sub_002F19D0 runs on the first argument. The word at
                                    // 232 is then copied to 4849664 - 23924 = 4825740, reached
                                    // through wrapping uint addition.
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 232u), ctx->GetU32(4));
                                    ctx->SetU64(31, 0x002F0F90u);
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    sub_002F19D0(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 232u)));
                                    ctx->SetS32(2, 4849664);
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294943372u), ctx->GetU32(3));
                                }
                            }
                            else
                            {
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x002F0FACu);
                                ctx->SetS32(4, (int)ctx->GetU32(4) + 20912);
                                sub_0047C808(ctx, ram);
                                bool seventhMatches = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(4, 5046272);
                                if (!seventhMatches)
                                {
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x002F0FC0u);
                                    ctx->SetS32(4, (int)ctx->GetU32(4) + 20928);
                                    sub_0047C808(ctx, ram);
                                    bool eighthDiffers = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(4, 5046272);
                                    if (!eighthDiffers)
                                    {
                                        // Eighth test zero: this is the same call as for the sixth
                                        // test, but it writes to the scratch word at r29 + 4. With
                                        // the low bits of r29 clear, OR 4 gives the same address
                                        // as adding 4. The output is not read here.
                                        ctx->SetS32(5, 5046272);
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        ctx->SetS32(5, (int)ctx->GetU32(5) + 18784);
                                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4u), ctx->GetU32(0));
                                        ctx->SetU64(31, 0x002F0FE0u);
                                        ctx->SetU64(6, ctx->GetU64(29) | 4u);
                                        sub_003D6C98(ctx, ram);
                                    }
                                    else
                                    {
                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x002F0FF4u);
                                        ctx->SetS32(4, (int)ctx->GetU32(4) + 20944);
                                        sub_0047C808(ctx, ram);
                                        bool ninthDiffers = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
                                        if (!ninthDiffers)
                                        {
                                            // Ninth test zero: sub_003D6C98 receives the third
                                            // argument, 5046272 + 21200, and pointers to the
                                            // scratch words at r29 + 8 and r29 + 12. r16 is
                                            // cleared so that it stays zero unless the slot lookup
                                            // below succeeds.
                                            ctx->SetS32(5, 5046272);
                                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                            ctx->SetS32(5, (int)ctx->GetU32(5) + 21200);
                                            ctx->SetU64(6, ctx->GetU64(29) | 8u);
                                            ctx->SetU64(7, ctx->GetU64(29) | 12u);
                                            ctx->SetU64(31, 0x002F1018u);
                                            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                                            sub_003D6C98(ctx, ram);
                                            // The word at r29 + 12 serves as a slot index. When it
                                            // is 0 or more and below the slot count, r16 takes the
                                            // word at (word at offset 236) + index * 4; for
                                            // example, index 2 with base 0x1000 reads 0x1008.
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 12u)));
                                            bool indexNegative = ctx->GetS64(3) < 0L;
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8u)));
                                            if (!indexNegative)
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 240u)));
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 236u)));
                                                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                                                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                                                ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
                                                bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetS32(2, ctx->GetS32(3) << 2);
                                                if (!outOfRange)
                                                {
                                                    ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                                                }
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 8u)));
                                            }
                                            // r5 takes the word at r29 + 8, which is later passed
                                            // to sub_002E8688. Nothing more happens unless that
                                            // value is below 20, compared signed.
                                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                            ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 20L ? 1 : 0));
                                            bool tooLarge = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 12u)));
                                            if (!tooLarge)
                                            {
                                                bool handled = false;
                                                // The slot path is used only when the index is not
                                                // negative, the slot gave a nonzero r16, and the
                                                // word at r16 + 40 is nonzero. Otherwise handled
                                                // stays false and the fallback below runs.
                                                if (!(ctx->GetS64(2) < 0L) && ctx->GetU64(16) != ctx->GetU64(0))
                                                {
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 40u)));
                                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                                    {
                                                        handled = true;
                                                        ctx->SetU64(31, 0x002F1080u);
                                                        ctx->SetS32(4, ctx->GetS32(18) + 140);
                                                        // sub_002E8688 receives the first argument + 140 and
                                                        // the r29 + 8 value. Its result becomes r5 for
                                                        // sub_0027A1D0, with r6 taken from the slot's word
                                                        // at offset 40.
                                                        sub_002E8688(ctx, ram);
                                                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                                                        // sub_0027A1D0 runs only when the words at offsets 0
                                                        // and 28 of the first argument are both nonzero. It
                                                        // then receives the offset-28 word in r4, the
                                                        // offset-124 word in r7 and 0 in r8.
                                                        bool noOwner = ctx->GetU64(2) == ctx->GetU64(0);
                                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 40u)));
                                                        if (!noOwner)
                                                        {
                                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 28u)));
                                                            bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
                                                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
                                                            if (!noTarget)
                                                            {
                                                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 124u)));
                                                                ctx->SetU64(31, 0x002F10A8u);
                                                                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                                                sub_0027A1D0(ctx, ram);
                                                            }
                                                        }
                                                    }
                                                }
                                                if (!handled)
                                                {
                                                    // Fallback: the sub_002E8688 result is kept in r16
                                                    // and passed as r5, and r6 comes from sub_00279D80
                                                    // in place of the slot word. The same two nonzero
                                                    // checks guard sub_0027A1D0.
                                                    ctx->SetU64(31, 0x002F10B8u);
                                                    ctx->SetS32(4, ctx->GetS32(18) + 140);
                                                    sub_002E8688(ctx, ram);
                                                    ctx->SetU64(31, 0x002F10C0u);
                                                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                                    sub_00279D80(ctx, ram);
                                                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                                    {
                                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 28u)));
                                                        bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
                                                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                                        if (!noTarget)
                                                        {
                                                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 124u)));
                                                            ctx->SetU64(31, 0x002F10E8u);
                                                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                                            sub_0027A1D0(ctx, ram);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Fifth test zero: stores 1 at 5308416 + 19572 = 5327988. It then
                            // scans the same 39-record table from 4824528 for a first word equal
                            // to the signed halfword at offset 32 of the sub_002FA2B8 result,
                            // calling sub_002FA2B8 again on each pass.
                            ctx->SetS32(2, 5308416);
                            ctx->SetS32(3, 1);
                            ctx->SetS32(4, 4849664);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 19572u), ctx->GetU32(3));
                            ctx->SetS32(16, (int)ctx->GetU32(4) + -25136);
                            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(21, (int)ctx->GetU32(16) + 936);
                            ctx->SetS32(20, (int)ctx->GetU32(18) + 420);
                            ctx->SetS32(19, 1);
                            bool atEnd;
                            do
                            {
                                ctx->SetU64(31, 0x002F0EE8u);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                sub_002FA2B8(ctx, ram);
                                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 32u)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                                ctx->SetS32(16, (int)ctx->GetU32(16) + 24);
                                ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
                                ctx->SetU64(4, (ulong)(ctx->GetS64(16) < ctx->GetS64(21) ? 1 : 0));
                                atEnd = ctx->GetU64(4) == ctx->GetU64(0);
                                if (ctx->GetU64(2) == 0ul)
                                    ctx->SetU64(17, ctx->GetU64(19));
                            } while (!atEnd && ctx->GetU64(17) == ctx->GetU64(0));
                            // After the loop, r16 is 1 if a match set r17 and 0 otherwise.
                            // sub_002FA4B8 then receives the first argument + 420, the first
                            // argument, a fresh sub_002FA2B8 result, and that flag.
                            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002F0F18u);
                            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_002FA2B8(ctx, ram);
                            if (ctx->GetU64(17) == 0ul)
                                ctx->SetU64(16, ctx->GetU64(0));
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002F0F30u);
                            ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_002FA4B8(ctx, ram);
                        }
                    }
                }
            }
        }
        // Epilogue: restores each saved register from the slots written at entry, pops the
        // 176-byte frame, and passes the restored r31 to RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
