/*
 * Three routines share one CpuContext register file and the byte-addressed ram, which they reach
 * through Ps2Memory. Each one first asks RuntimeDispatcher.CheckEntry whether to skip its body.
 * Otherwise it lowers register 29 to reserve a stack frame and saves the registers it reuses and
 * its return address (register 31) there. At the end it restores them and hands register 31 to
 * RuntimeDispatcher.OnReturn. Registers 4 to 6 carry arguments and register 2 carries results;
 * register 0 reads as zero, so "x + r0" is a plain copy and "r0 + r0" clears. sub_003A8438 updates
 * an object through helper calls, sub_003A84E8 searches a fixed table for a string, and
 * sub_003A8700 maps a tagged word to an integer.
 */
namespace Castaway.Generated
{
    using Castaway.Core;
    using System.Runtime.Intrinsics;
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object pointer in r4 and a flag word in r5. It writes two successive values
        /// into the word at object+8. It calls sub_003642D0 on object+36 and sub_003A2478 on
        /// object+12, both with 2 as the second argument, then sub_003ACCC8 on the object with
        /// zero. It calls sub_003AD028 only when bit 0 of the flag is set.
        /// </summary>
        public static void sub_003A8438(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true for this entry address (the hex value in the method
            // name, written in decimal), the body is skipped entirely.
            if (RuntimeDispatcher.CheckEntry((uint)(3834936), ctx, ram)) return;
            // The 48-byte frame holds r16 at sp+32, r17 at sp+16 and r31 at sp; the restores at
            // the end must read these same offsets.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 5177344);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + -400);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            // The flag and the object are moved into r16/r17 because the calls below are free to
            // overwrite the argument registers.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // The word at object+8 gets 5177344-400 before the first helper runs, and is later
            // replaced by 5177344+17464 before the second helper, so each helper sees the value
            // written just before it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
            ctx->SetS32(4, ctx->GetS32(17) + 36);
            // r31 receives the resume address that the callee passes to OnReturn; every call site
            // sets it just before the call.
            ctx->SetU64(31, 3834984);
            ctx->SetS32(5, 2);
            sub_003642D0(ctx, ram);
            ctx->SetS32(2, 5177344);
            ctx->SetS32(4, ctx->GetS32(17) + 12);
            ctx->SetS32(2, ctx->GetS32(2) + 17464);
            ctx->SetS32(5, 2);
            ctx->SetU64(31, 3835008);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
            sub_003A2478(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 3835020);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003ACCC8(ctx, ram);
            // Only bit 0 of the saved flag decides the last call: flag 3 makes the call, flag 2
            // skips it.
            ctx->SetU64(16, ctx->GetU64(16) & 1);
            var c = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(2, 5439488);
            if (!c)
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // The address 5439488 + 4294940956 wraps in 32-bit unsigned arithmetic to 5439488
                // - 26340. The word stored there becomes the first argument, with the object as
                // the second and 68 as the third.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956));
                ctx->SetU64(31, 3835048);
                ctx->SetS32(6, 68);
                sub_003AD028(ctx, ram);
            }
            // Registers are restored from the entry offsets before sp is raised back by 48.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>
        /// Looks up a key string whose bytes start at r4 and whose length is in r5; only lengths 3
        /// to 8 are searched, and any other length returns 0. It copies a 256-byte table into the
        /// frame and hashes the length plus table values of selected characters. The hash leads to
        /// 8-byte entries whose first word points to a candidate string. The first characters are
        /// compared directly and the rest through sub_0047C808. The result in r2 is the matching
        /// entry's address or 0.
        /// </summary>
        public static void sub_003A84E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry((uint)(3835112), ctx, ram)) return;
            // In the 320-byte frame, sp..sp+255 hold the copied table, r31 sits at sp+256, and
            // r18/r17/r16 sit at sp+272/288/304.
            ctx->SetS32(29, ctx->GetS32(29) + -320);
            ctx->SetS32(2, ctx->GetS32(5) + -3);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(18));
            // Subtracting 3 and then testing unsigned below 6 accepts exactly 3..8. A length of 2
            // becomes -1, which is huge when read as unsigned, and a length of 9 gives 6; both are
            // rejected.
            ctx->SetU64(2, ctx->GetU64(2) < 6 ? 1ul : 0ul);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(16));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(17));
            var c = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256, ctx->GetU64(31));
            if (!c)
            {
                ctx->SetS32(3, 5177344);
                ctx->SetS32(3, ctx->GetS32(3) + 1776);
                // The low 3 bits of the source address pick the copy loop. A non-zero remainder
                // uses paired left/right partial loads and stores, so each 64-bit move works
                // without 8-byte alignment; otherwise plain 64-bit reads and writes are used. Both
                // loops move 32 bytes per pass until r3 reaches source+256, which takes 8 passes.
                ctx->SetU64(2, ctx->GetU64(3) & 7);
                var d = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                if (!d)
                {
                    ctx->SetS32(2, ctx->GetS32(3) + 256);
                    bool _14;
                    do
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(3) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 15);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3) + 8);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 23);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 16);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 31);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 24);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(4) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(4));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 15);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 8);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 23);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 16);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 31);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 24);
                        ctx->SetS32(3, ctx->GetS32(3) + 32);
                        _14 = ctx->GetU64(3) != ctx->GetU64(2);
                        ctx->SetS32(4, ctx->GetS32(4) + 32);
                    }
                    while (_14);
                    {
                        // The unaligned path skips the aligned loop and joins at L0 with r6
                        // already holding the length.
                        int _15 = 1;
                        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                        if (_15 != 0) goto L0;
                    }
                }
                ctx->SetS32(2, ctx->GetS32(3) + 256);
                bool _16;
                do
                {
                    ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
                    ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8));
                    ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16));
                    ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4), ctx->GetU64(6));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU64(7));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU64(8));
                    Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU64(9));
                    ctx->SetS32(3, ctx->GetS32(3) + 32);
                    _16 = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetS32(4, ctx->GetS32(4) + 32);
                }
                while (_16);
                ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
                // When length-1 is below 7, it indexes a 4-byte jump table at 5177344+2448. A
                // length of 8 gives 7, fails the test and falls straight into L1. A target outside
                // the three known labels goes to RuntimeDispatcher.JumpIndirect.
                L0:
                ctx->SetS32(3, ctx->GetS32(6) + -1);
                ctx->SetU64(2, ctx->GetU64(3) < 7 ? 1ul : 0ul);
                var h = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5177344);
                if (!h)
                {
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + 2448);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    switch(ctx->GetU32(4))
                    {
                        case 3835348: goto L1;
                        case 3835364: goto L2;
                        case 3835380: goto L3;
                    }
                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                    return;
                }
                // L1, L2 and L3 fall through into one another, so an earlier entry adds more
                // terms. From L1 the hash is length + T[key[6]] + T[key[4]] + T[key[0]]; from L2
                // it is length + T[key[4]] + T[key[0]]; from L3 it is length + T[key[0]], where T
                // is the copied table. Characters are read zero-extended, so each index lies in
                // 0..255 and stays inside the 256-byte copy.
                L1:
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 6));
                ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(6, ctx->GetS32(5) + ctx->GetS32(4));
                L2:
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 4));
                ctx->SetS32(3, ctx->GetS32(29) + ctx->GetS32(2));
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(4));
                // r5 now holds the first key character, which is reused below for the direct
                // first-character comparison.
                L3:
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(5));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3));
                // A hash of 38 or more returns 0. Below that, the signed byte at 4849664-2688+hash
                // chooses between a single entry and a range.
                ctx->SetU64(2, ctx->GetU64(6) < 38 ? 1ul : 0ul);
                var i = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4849664);
                if (!i)
                {
                    ctx->SetS32(7, ctx->GetS32(2) + -2688);
                    ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(7));
                    ctx->SetS32(4, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                    var j = ctx->GetS64(4) < 0;
                    ctx->SetS32(2, 4849664);
                    if (!j)
                    {
                        // A non-negative byte n names one entry at 4849664-2984+8n; for example,
                        // n=5 gives base+40.
                        ctx->SetS32(4, (int)ctx->GetU32(4) << 3);
                        ctx->SetS32(2, ctx->GetS32(2) + -2984);
                        // Shifting left and then arithmetically right by 24 sign-extends the first
                        // key character, so it compares correctly with the signed byte loaded from
                        // the candidate string.
                        ctx->SetS32(3, (int)ctx->GetU32(5) << 24);
                        ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(2));
                        ctx->SetS32(3, ctx->GetS32(3) >> 24);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                        var k = ctx->GetU64(3) != ctx->GetU64(2);
                        // r2 is zeroed before each early exit, so a mismatch returns 0.
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (k) goto L4;
                        // The remaining bytes are passed as key+1 and candidate+1. A zero result
                        // from sub_0047C808 counts as a match and returns the entry address held
                        // in r16.
                        ctx->SetS32(4, ctx->GetS32(18) + 1);
                        ctx->SetU64(31, 3835476);
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        sub_0047C808(ctx, ram);
                        var l = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (l) goto L4;
                        {
                            int _17 = 1;
                            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                            if (_17 != 0) goto L4;
                        }
                    }
                    // A byte from -37 to -1 returns 0. A byte n below -37 names a range: index
                    // -38-n into the same table gives a start byte s and a byte c, with entries
                    // from base+8s up to base+8s-8c. For example, n=-40 reads bytes 2 and 3; if
                    // they hold 5 and -3, the range runs from base+40 to base+64, which is three
                    // entries.
                    ctx->SetU64(2, ctx->GetS64(4) < -37 ? 1ul : 0ul);
                    var m = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, -38);
                    if (!m)
                    {
                        ctx->SetS32(5, 4849664);
                        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                        ctx->SetS32(5, ctx->GetS32(5) + -2984);
                        ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(7));
                        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                        ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                        ctx->SetS32(4, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1));
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 3);
                        ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(5));
                        ctx->SetS32(4, (int)ctx->GetU32(4) << 3);
                        ctx->SetS32(17, ctx->GetS32(16) - ctx->GetS32(4));
                        ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(17) ? 1ul : 0ul);
                        var o = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        // A range whose start is not below its end returns 0 without any
                        // comparison.
                        if (o) goto L4;
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        // Scans the range in 8-byte steps. A differing first character moves
                        // straight on to the next entry; an equal one calls sub_0047C808 and
                        // returns the entry on a zero result. Once r16 reaches r17 the loop ends
                        // and 0 is returned.
                        while (true)
                        {
                            ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
                            ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5)));
                            if (ctx->GetU64(3) != ctx->GetU64(2))
                            {
                                ctx->SetS32(16, ctx->GetS32(16) + 8);
                                goto _18;
                            }
                            ctx->SetS32(5, ctx->GetS32(5) + 1);
                            ctx->SetU64(31, 3835596);
                            ctx->SetS32(4, ctx->GetS32(18) + 1);
                            sub_0047C808(ctx, ram);
                            var p = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                            if (p) goto L4;
                            ctx->SetS32(16, ctx->GetS32(16) + 8);
                            _18:;
                            ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(17) ? 1ul : 0ul);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        }
                    }
                }
            }
            // This is the shared not-found result; every return path reaches L4 with r2 already
            // set.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            L4:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
            // The saved registers are reloaded from their entry offsets before sp is raised by
            // 320.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256));
            ctx->SetS32(29, ctx->GetS32(29) + 320);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        /// <summary>
        /// Takes a pointer in r4 to a tagged word. Bit 4 must be set, otherwise the result is 0.
        /// The top 7 bits (word &gt;&gt;&gt; 25) then pick a handler through a jump table at
        /// 5177344+2832 for tags 1..42; tag 0 or any tag above 42 goes to L4. Each handler leaves
        /// its integer result in r2.
        /// </summary>
        public static void sub_003A8700(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry((uint)(3835648), ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // The pointer is kept in r5 so the handlers can read the object while r4 is reused.
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(3) >> 4);
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            // r2 becomes 1 when bit 4 is clear, and that case reaches L5 with r2 already zeroed. A
            // word of 15 returns 0, while 16 goes on.
            ctx->SetU64(2, ctx->GetU64(2) ^ 1);
            var c = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!c)
            {
                ctx->SetS32(2, (int)ctx->GetU32(3) >>> 25);
                ctx->SetS32(4, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(4) < 42 ? 1ul : 0ul);
                var d = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, 5177344);
                if (!d)
                {
                    ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + 2832);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                    // Targets outside the four known labels go to RuntimeDispatcher.JumpIndirect.
                    switch(ctx->GetU32(4))
                    {
                        case 3835728: goto L0;
                        case 3835852: goto L2;
                        case 3835860: goto L3;
                        case 3835880: goto L4;
                    }
                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                    return;
                    // Tag 1 uses the object itself, and any other tag reaching here follows the
                    // pointer at object+36. The word at offset 12 of that record points to a block
                    // whose halfword at +2 and bytes at +8 and +9 are examined.
                    L0:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(3, 1);
                    ctx->SetS32(2, (int)ctx->GetU32(2) >>> 25);
                    var e = ctx->GetU64(2) == ctx->GetU64(3);
                    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                    if (!e)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 36));
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2));
                    // A halfword below 3 skips the prefix check; since it was zero-extended, this
                    // means 0..2. Otherwise, bytes +8 and +9 equal to 48 and 120 send block+8 to
                    // sub_00480E50 with 0 and 16, and the low 32 bits of its result are
                    // sign-extended into r2.
                    ctx->SetU64(2, ctx->GetS64(2) < 3 ? 1ul : 0ul);
                    var f = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(4) + 12);
                    if (!f)
                    {
                        ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 8));
                        ctx->SetS32(2, 48);
                        var g = ctx->GetU64(3) != ctx->GetU64(2);
                        ctx->SetS32(4, ctx->GetS32(5) + 8);
                        if (!g)
                        {
                            ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(5) + 9));
                            ctx->SetS32(2, 120);
                            if (ctx->GetU64(3) != ctx->GetU64(2))
                            {
                                // r4 is reloaded from record+12, which is the same block pointer,
                                // and is then advanced by 8; both paths meet at _14.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                goto _14;
                            }
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 3835816);
                            ctx->SetS32(6, 16);
                            sub_00480E50(ctx, ram);
                            ctx->SetU64(2, ctx->GetU64(2) << 32);
                            ctx->SetS64(2, ctx->GetS64(2) >> 32);
                            {
                                int _15 = 1;
                                // r31 is reloaded here because the call overwrote it; jumping to
                                // L6 skips the second reload at L5.
                                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                                if (_15 != 0) goto L6;
                            }
                        }
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    _14:;
                    ctx->SetU64(31, 3835844);
                    // sub_0047D128 receives block+8, and its r2 result is returned unchanged.
                    ctx->SetS32(4, ctx->GetS32(4) + 8);
                    sub_0047D128(ctx, ram);
                    {
                        int _16 = 1;
                        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                        if (_16 != 0) goto L6;
                    }
                    L2:
                    {
                        int _17 = 1;
                        // The L2 handler returns the word at object+12 as it is.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
                        if (_17 != 0) goto L5;
                    }
                    // L3 reads object+12 as a single-precision float and returns the integer that
                    // Ps2Float.CvtWS converts it to.
                    L3:
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ref ctx->F[0]));
                    ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                    {
                        int _18 = 1;
                        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
                        if (_18 != 0) goto L6;
                    }
                }
                // L4 reads the word at 5439488 + 4294945772, which wraps to 5439488 - 21524. It
                // returns 1 when the object pointer differs from that word and 0 when they are
                // equal, since unsigned 0 < x holds only for non-zero x.
                L4:
                ctx->SetS32(3, 5439488);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772));
                ctx->SetU64(2, ctx->GetU64(5) ^ ctx->GetU64(2));
                ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul);
            }
            // L5 reloads r31 for the paths that have not done so yet; L6 releases the 16-byte
            // frame and returns through OnReturn.
            L5:
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            L6:
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
