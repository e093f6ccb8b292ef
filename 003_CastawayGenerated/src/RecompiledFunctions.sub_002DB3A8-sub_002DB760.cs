/*
 * Each routine works on emulated MIPS registers in CpuContext and on guest memory in ram, using
 * the MIPS calling convention: r29 is the stack pointer, r31 the return address, r4–r6 carry
 * arguments, r2 returns the result, r0 reads as zero, and r16–r19 are saved to the frame and
 * restored before returning. sub_002DB3A8 fills fields of the object passed in r4 from four
 * lookups and from a 16-byte pair it builds on its stack. sub_002DB510 returns a record matching a
 * key, either by scanning a pointer array or, for key 1, by lazily building a fixed record;
 * sub_002DB508 enters it with a shifted stack. sub_002DB608 and sub_002DB760 resolve an object
 * through the same call chain and then act on the actor linked to it. Before each call, r31 is
 * loaded with the guest address after that call; callees save r31 and later pass it to OnReturn.
 */
#pragma warning disable CS0219, CS0414
namespace Castaway.Generated;

using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object pointer in r4. The 96-byte frame holds r31 at 32, saved r18, r17 and r16 at
    /// 48, 64 and 80, a 16-byte pair at 0..15, and an 8-byte copy at 16..23.
    /// </summary>
    public static unsafe void sub_002DB3A8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the body is skipped entirely, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x2DB3A8, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        ctx->SetS32(3, 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        // r16 keeps the object pointer, and every field write below is relative to it; r16
        // survives the calls because it is callee-saved.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        // r18 = 5308416 + 19760 = 5328176 is the first argument of all four sub_0034A810 calls
        // below; sub_002DB510 passes the same address to that routine.
        ctx->SetS32(18, ctx->GetS32(2) + 19760);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(5, 5046272);
        ctx->SetS32(5, ctx->GetS32(5) + 10816);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144, ctx->GetU32(3));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // Each call is preceded by r31 set to the guest address right after it; the callee saves
        // that value and hands it to OnReturn.
        ctx->SetU64(31, 0x2DB3E4);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 204);
        // A zero result passes 0 on as r5; otherwise r5 is the first word at the returned address.
        // sub_00261738 then gets field address r16+204 in r4.
        bool firstIsNull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!firstIsNull)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetU64(31, 0x2DB3FC);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // The second round repeats the pattern with constant 5046272+10968 and stores through
        // field r16+200.
        ctx->SetS32(17, ctx->GetS32(16) + 200);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 10968);
        ctx->SetU64(31, 0x2DB414);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        bool secondIsNull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!secondIsNull)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetU64(31, 0x2DB428);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 208);
        ctx->SetS32(2, 2);
        ctx->SetS32(5, 5046272);
        ctx->SetS32(5, ctx->GetS32(5) + -576);
        // Field r16+156 is set to 2 here, after r16+144 was set to 4 at the start.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2DB448);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        bool thirdIsNull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!thirdIsNull)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetU64(31, 0x2DB45C);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        // The fourth round uses field r16+212 and constant 5046272−584.
        ctx->SetS32(17, ctx->GetS32(16) + 212);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + -584);
        ctx->SetU64(31, 0x2DB474);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0034A810(ctx, ram);
        bool fourthIsNull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!fourthIsNull)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetU64(31, 0x2DB488);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, 3080192);
        ctx->SetS32(8, ctx->GetS32(2) + 10992);
        // The LDL/LDR pair at +7 and +0 reads the 8 bytes at 5046272+10992 into r4 whatever their
        // alignment; SDL/SDR then writes them to sp+16.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(8) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(8) + 0);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16);
        // r5 now points at that 8-byte copy, and r17 = 3080192 − 32584 = 3047608 fills the second
        // word of the pair's upper half.
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        ctx->SetS32(17, ctx->GetS32(3) + -32584);
        bool ownerIsNull = ctx->GetU64(16) == ctx->GetU64(0);
        // sp+8 gets the object pointer whether or not it is zero, so the pair's upper half ends up
        // as the object pointer followed by r17.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));
        // With a nonzero object, sub_00463750 gets sp as r4, the copy at sp+16 as r5 and 8 as r6.
        // With a zero object, only the word at sp+0 is cleared.
        if (!ownerIsNull)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x2DB4C0);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));
        }
        // r17 can be restored this early because its value was already written to sp+12.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        // The 16 bytes at sp+0..15 are moved into object offsets 248..263 through two unaligned
        // doubleword pairs; this must come before r16 is restored, since r16 is the destination
        // base.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 255);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 248);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 263);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 256);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        // Releases the 96-byte frame reserved at entry.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises the stack pointer by 224 and continues straight into sub_002DB510 without changing
    /// r31, so the final OnReturn there uses this caller's return address. After sub_002DB510 adds
    /// back its own 80, the stack pointer stays 224 higher.
    /// </summary>
    public static unsafe void sub_002DB508(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2DB508, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + 224);
        sub_002DB510(ctx, ram);
    }

    /// <summary>
    /// Returns in r2 a record whose word at +12 equals the key in r4, or 0. The 80-byte frame saves
    /// r31 at 0 and r19, r18, r17 and r16 at 16, 32, 48 and 64.
    /// </summary>
    public static unsafe void sub_002DB510(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2DB510, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        // Key 1 never goes to the table scan; it is served from a fixed 20-byte record at
        // 5308416+5552.
        bool isSpecialKey = ctx->GetU64(17) == ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        if (isSpecialKey)
        {
            ctx->SetS32(19, 5308416);
            // The word at 5308416+5572 is both the built flag and the next word after the record:
            // 5572 = 5552 + 20.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 5572));
            bool alreadyInitialized = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(18, 5308416);
            if (!alreadyInitialized)
            {
                // The record is built only once. sub_0047C480 is called with the record address, 0
                // and 20, and then the fields are written.
                ctx->SetS32(16, ctx->GetS32(18) + 5552);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x2DB558);
                ctx->SetS32(6, 20);
                sub_0047C480(ctx, ram);
                ctx->SetS32(3, -551944192);
                ctx->SetS32(4, 5308416);
                ctx->SetU64(3, ctx->GetU64(3) | 36483);
                ctx->SetS32(5, 5046272);
                // Layout of the built record: +0 a constant, +4 the key, +8 the result of
                // sub_0034A810, +12 the key again (the same offset the table scan compares), and
                // +16 a halfword of −1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 5552, ctx->GetU32(3));
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                ctx->SetS32(5, ctx->GetS32(5) + 11472);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(17));
                ctx->SetU64(31, 0x2DB580);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0034A810(ctx, ram);
                // The key (1) is written to the flag word, so every later call with key 1 skips
                // the build.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 5572, ctx->GetU32(17));
                ctx->SetS32(3, -1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 16, (ushort)ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(17));
            }
            // Both the first call and later calls return the record's address.
            ctx->SetS32(2, ctx->GetS32(18) + 5552);
        }
        else
        {
            // The word at 5308416+20156 points to a header whose first word is the array base. r6
            // = base − 32768, so r6+32764 is base − 4, the element count stored just before the
            // array; for example, base 0x1000 reads its count from 0xFFC.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20156));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(3) + -32768);
            while (true)
            {
                // The end address is recomputed on every pass as base + count*4. A null base gives
                // a count of 0 and an end of 0, and since r3 also starts at 0 the loop exits at
                // once and returns 0.
                bool tableIsNull = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!tableIsNull)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 32764));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                // Reaching the end without a match returns 0.
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    break;
                }
                // Zero slots are skipped. For any other entry the word at entry+12 is compared
                // with the key, and a match returns the entry pointer in r2.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                bool entryIsNull = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                if (!entryIsNull)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                    bool keyMatches = ctx->GetU64(2) == ctx->GetU64(17);
                    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                    if (keyMatches) break;
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Resolves an object and its actor the same way sub_002DB760 does. For a non-null actor it
    /// calls sub_002E90C0, optionally adjusts a value through sub_0034B430, and then calls
    /// sub_00215868, sub_0015C0C8 and sub_002E9578. The frame saves r31 at 0 and r19, r18, r17 and
    /// r16 at 16, 32, 48 and 64.
    /// </summary>
    public static unsafe void sub_002DB608(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2DB608, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x2DB628);
        // sub_00177FC8's result is passed as r4 to sub_00177F18 with r5 = 0 and r6 = 3; the
        // resulting object stays in r18.
        sub_00177FC8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2DB638);
        ctx->SetS32(6, 3);
        sub_00177F18(ctx, ram);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        // r16 is restored before the test because the null path leaves with no further work.
        bool objectIsNull = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        if (!objectIsNull)
        {
            ctx->SetU64(31, 0x2DB64C);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // The actor comes from sub_00178B50 applied to sub_00178E28's result and is kept in
            // r17.
            sub_00178E28(ctx, ram);
            ctx->SetU64(31, 0x2DB654);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00178B50(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            bool actorIsNull = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            if (!actorIsNull)
            {
                ctx->SetS32(4, 1494024192);
                ctx->SetU64(31, 0x2DB66C);
                ctx->SetU64(4, ctx->GetU64(4) | 14928);
                sub_002E90C0(ctx, ram);
                ctx->SetS32(3, 5308416);
                // A nonzero word at 5308416+20792 skips the adjust block. r4 = actor+132 is set
                // first, so sub_00215868 receives it on either path.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20792));
                bool flagSet = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(17) + 132);
                if (!flagSet)
                {
                    ctx->SetU64(31, 0x2DB684);
                    // r19 keeps sub_0034B3F8's result for actor+132, and r16 keeps sub_0020FC98's
                    // result for the actor; sub_0034B430 later gets their sum.
                    sub_0034B3F8(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x2DB690);
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_0020FC98(ctx, ram);
                    // r16 is changed only if every step of this chain succeeds: the link at
                    // actor+236, then sub_001D9E48 of it, then the pointer at +56, then its
                    // halfword at +138 equal to 8, then a nonzero result from sub_002E8B98, which
                    // receives that record's halfword at +80. Any zero or mismatch leaves r16 as
                    // it is.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236));
                    bool linkIsNull = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!linkIsNull)
                    {
                        ctx->SetU64(31, 0x2DB6A4);
                        sub_001D9E48(ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));
                            bool dataIsNull = ctx->GetU64(4) == ctx->GetU64(0);
                            ctx->SetS32(2, 8);
                            if (!dataIsNull)
                            {
                                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 138));
                                bool kindMatches = ctx->GetU64(3) == ctx->GetU64(2);
                                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 80));
                                if (!kindMatches)
                                {
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                                else
                                {
                                    ctx->SetU64(31, 0x2DB6D4);
                                    sub_002E8B98(ctx, ram);
                                }
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    // r16 is converted to float, multiplied by the float whose bit
                                    // pattern is 1056964608, and converted back to an integer
                                    // through Ps2Float.CvtWS.
                                    ctx->SetFpuBits(0, ctx->GetU32(16));
                                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                    ctx->SetS32(1, 1056964608);
                                    ctx->SetFpuBits(1, ctx->GetU32(1));
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                    ctx->SetS32(16, (int)ctx->GetFpuBits(1));
                                }
                            }
                        }
                    }
                    ctx->SetU64(31, 0x2DB708);
                    // For example, r19 = 100 and r16 = 40 pass 140 to sub_0034B430.
                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(16));
                    sub_0034B430(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(17) + 132);
                }
                ctx->SetU64(31, 0x2DB714);
                ctx->SetS32(5, 16);
                // sub_00215868 gets actor+132 and 16; the signed halfword at the pointer it
                // returns is read into r16.
                sub_00215868(ctx, ram);
                ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(5, 2);
                // The XOR followed by "less than 1" leaves r16 = 1 only when that halfword is 1
                // (1→0→1, 3→2→0). It is computed before sub_0015C0C8 because that call overwrites
                // r2, while r16 is callee-saved.
                ctx->SetU64(16, ctx->GetU64(16) ^ 1);
                ctx->SetU64(31, 0x2DB72C);
                ctx->SetU64(16, (ulong)(ctx->GetU64(16) < 1 ? 1 : 0));
                sub_0015C0C8(ctx, ram);
                // sub_00178470 is called with 0 only when the halfword was 1.
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x2DB73C);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00178470(ctx, ram);
                }
                ctx->SetU64(31, 0x2DB744);
                // sub_002E9578 is called with 1 on every path that found a non-null actor.
                ctx->SetS32(4, 1);
                sub_002E9578(ctx, ram);
                // r16 is restored here for the actor path; the earlier null exits restored it
                // before branching.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 in r2 after acting on the resolved object's actor, or 0 when any lookup fails or a
    /// check rejects it. The 48-byte frame holds r31 at 0, r17 at 16 and r16 at 32.
    /// </summary>
    public static unsafe void sub_002DB760(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x2DB760, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x2DB778);
        // This is the same lookup chain as sub_002DB608; the object stays in r17.
        sub_00177FC8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x2DB788);
        ctx->SetS32(6, 3);
        sub_00177F18(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        if (ctx->GetU64(17) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 0x2DB79C);
            // No argument register is set here before sub_002DB760 calls sub_002E8E60; its result
            // stays in r16.
            sub_002E8E60(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            bool entryIsNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!entryIsNull)
            {
                // The first byte is read zero-extended and compared unsigned: 31 passes, while 32
                // and above return 0.
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 0));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 32 ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(31, 0x2DB7C0);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00178E28(ctx, ram);
                    ctx->SetU64(31, 0x2DB7C8);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00178B50(ctx, ram);
                    // The actor pointer stays in r5, so it becomes the second argument of
                    // whichever sub_001F9CB8 or sub_001F9908 call follows, with r4 = r16.
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    bool actorIsNull = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!actorIsNull)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 236));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));
                            // A nonzero signed halfword at +136 of the record linked from
                            // actor+236 selects sub_001F9CB8; zero selects sub_001F9908.
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 136));
                            if (ctx->GetU64(3) != ctx->GetU64(0))
                            {
                                ctx->SetU64(31, 0x2DB7FC);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_001F9CB8(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetU64(31, 0x2DB80C);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_001F9908(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            }
                            // sub_0015C0C8 gets the object and 3 here, where sub_002DB608 passes
                            // 2. Success is then reported by setting r2 to 1.
                            ctx->SetU64(31, 0x2DB818);
                            ctx->SetS32(5, 3);
                            sub_0015C0C8(ctx, ram);
                            ctx->SetS32(2, 1);
                        }
                        else
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                }
            }
        }
        // Restores r16, r17 and r31 and releases the 48-byte frame on every path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
