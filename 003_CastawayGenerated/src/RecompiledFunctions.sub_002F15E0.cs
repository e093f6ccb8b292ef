/*
 * Sets up a large stack frame, saves registers 16 to 21 and the return address, and passes the
 * frame base with zero and 8192 to sub_0047C480. It then tests the second argument (kept in
 * register 16) with sub_0047C808 and sub_0047CBB0 against constants built from the base 5046272.
 * Those results pick one path: a 15-step table loop, a table lookup through sub_002FA2B8 on the
 * first argument (kept in register 19), or a longer sequence of calls. The flags appendLookup,
 * tryFallback and buildResult carry the chosen path to the shared tail. Unless the fallback test
 * fails, the tail builds a value from the frame and returns it in register 2.
 */
using Castaway.Core;
namespace Castaway.Generated;

/// <summary>Statically recompiled code for the PS2 ELF.</summary>
public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from 0x002F15E0.</summary>
    public static unsafe void sub_002F15E0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the function returns at once, before any
        // frame is reserved or any register is changed.
        if (RuntimeDispatcher.CheckEntry(0x002F15E0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -8368);
        // The count 8192 is the third argument to sub_0047C480, next to the frame base in register
        // 4 and zero in register 5.
        ctx->SetS32(6, 8192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 8352, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 8304, ctx->GetVec(19));
        // Adding register 0, which always reads zero, is a plain move. It copies the second
        // argument into register 16 and, on the next line, the first argument into register 19, so
        // both survive the calls below.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 8336, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 8320, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 8288, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 8272, ctx->GetVec(21));
        // The return address is saved because every call below loads register 31 first.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 8256, ctx->GetU64(31));
        // Each register 31 load before a call sets the address that follows that call, as a
        // jump-and-link would.
        ctx->SetU64(31, 0x002F1618);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0047C480(ctx, ram);
        ctx->SetS32(4, 5046272);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002F1628);
        ctx->SetS32(4, ctx->GetS32(4) + 20960);
        sub_0047C808(ctx, ram);

        // When both flags stay false, none of the optional tail steps run and buildResult stays
        // true.
        bool appendLookup = false;
        bool tryFallback = false;
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(4, 5046272);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002F16EC);
            ctx->SetS32(4, ctx->GetS32(4) + 20976);
            sub_0047C808(ctx, ram);
            bool firstDiffers = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            if (!firstDiffers)
            {
                ctx->SetU64(31, 0x002F16FC);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_002FA2B8(ctx, ram);
                bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
                // The add runs even when the return value is zero, but appendLookup is then false,
                // so the sum is never used.
                ctx->SetS32(4, ctx->GetS32(2) + 48);
                appendLookup = !isNull;
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002F1718);
                ctx->SetS32(4, ctx->GetS32(4) + 20992);
                sub_0047C808(ctx, ram);
                bool secondDiffers = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(4, 5046272);
                if (!secondDiffers)
                {
                    ctx->SetU64(31, 0x002F1728);
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    sub_002FA2B8(ctx, ram);
                    bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(2) + 52);
                    appendLookup = !isNull;
                }
                else
                {
                    bool reachedEntry = false;
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(4) + 21320);
                    ctx->SetU64(31, 0x002F1748);
                    // The length 16 is the third argument to sub_0047CBB0. Later calls use 17, 11
                    // and 15 with their own constants.
                    ctx->SetS32(6, 16);
                    sub_0047CBB0(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, 5046272);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(5) + 21344);
                        // The slot at 8240 is zeroed before its address goes to sub_003D6C98 in
                        // register 6, so it reads 0 if that call leaves it unwritten.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8240, ctx->GetU32(0));
                        ctx->SetU64(31, 0x002F1768);
                        ctx->SetS32(6, ctx->GetS32(29) + 8240);
                        sub_003D6C98(ctx, ram);
                        ctx->SetU64(31, 0x002F1770);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_002FA2B8(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        bool tableMissing = ctx->GetU64(3) == ctx->GetU64(0);
                        // The index is read back from the slot even when sub_002FA2B8 returned
                        // zero, but it is only used when the table value is nonzero.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8240));
                        if (!tableMissing)
                        {
                            // Shifting by 2 turns the index into a byte offset of 32-bit words.
                            // For example, index 3 with a table value of 2000 reads the word at
                            // 2012.
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            reachedEntry = true;
                        }
                    }
                    else
                    {
                        ctx->SetS32(4, 5046272);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(4) + 21368);
                        ctx->SetU64(31, 0x002F179C);
                        ctx->SetS32(6, 17);
                        sub_0047CBB0(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(5, 5046272);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(5, ctx->GetS32(5) + 21392);
                            // The slot at 8244 plays the same role for this branch that 8240 plays
                            // above.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8244, ctx->GetU32(0));
                            ctx->SetU64(31, 0x002F17BC);
                            ctx->SetS32(6, ctx->GetS32(29) + 8244);
                            sub_003D6C98(ctx, ram);
                            ctx->SetU64(31, 0x002F17C4);
                            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                            sub_002FA2B8(ctx, ram);
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            bool tableMissing = ctx->GetU64(3) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8244));
                            if (!tableMissing)
                            {
                                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                // When the table word is zero, none of the flags are set, so
                                // control goes straight to the result build.
                                bool entryMissing = ctx->GetU64(2) == ctx->GetU64(0);
                                // Register 18 holds frame+8224, the first argument to
                                // sub_00261588, sub_00261FB8, sub_00261C50 and sub_00261698 in
                                // this block.
                                ctx->SetS32(18, ctx->GetS32(29) + 8224);
                                if (!entryMissing)
                                {
                                    // The words at entry+12 and entry+8 are kept in registers 20
                                    // and 19. Nothing on this path reads the first argument copy
                                    // in register 19 again.
                                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                                    ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                                    ctx->SetU64(31, 0x002F17F4);
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    sub_00261588(ctx, ram);
                                    ctx->SetS32(16, 5046272);
                                    // Register 17 holds frame+8192, the area written to by
                                    // sub_003D6990 and read by sub_00261FB8. Register 16 is
                                    // replaced by 5046272+18784, the second argument to both
                                    // sub_003D6990 calls.
                                    ctx->SetS32(17, ctx->GetS32(29) + 8192);
                                    ctx->SetS32(16, ctx->GetS32(16) + 18784);
                                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x002F1810);
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_003D6990(ctx, ram);
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x002F181C);
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    // Each field goes through the same sequence: sub_003D6990,
                                    // then sub_00261FB8 on frame+8224 with frame+8192, then
                                    // sub_00261C50. The return value of sub_00261C50 becomes
                                    // register 5 for sub_003DFE60 on the frame base.
                                    sub_00261FB8(ctx, ram);
                                    ctx->SetU64(31, 0x002F1824);
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    sub_00261C50(ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x002F1830);
                                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                    sub_003DFE60(ctx, ram);
                                    ctx->SetS32(5, 5046272);
                                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x002F1840);
                                    ctx->SetS32(5, ctx->GetS32(5) + 21416);
                                    // Between the two field sequences, sub_003DFE60 receives the
                                    // constant 5046272+21416.
                                    sub_003DFE60(ctx, ram);
                                    // This repeats the sequence with the word from entry+12 in
                                    // place of entry+8.
                                    ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x002F1850);
                                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_003D6990(ctx, ram);
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x002F185C);
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    sub_00261FB8(ctx, ram);
                                    ctx->SetU64(31, 0x002F1864);
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    sub_00261C50(ctx, ram);
                                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x002F1870);
                                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                    sub_003DFE60(ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x002F187C);
                                    // The block ends with sub_00261698 on frame+8224 with the
                                    // value 2.
                                    ctx->SetS32(5, 2);
                                    sub_00261698(ctx, ram);
                                }
                            }
                        }
                        else
                        {
                            ctx->SetS32(4, 5046272);
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(4, ctx->GetS32(4) + 21424);
                            ctx->SetU64(31, 0x002F1894);
                            ctx->SetS32(6, 11);
                            sub_0047CBB0(ctx, ram);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(4, 5046272);
                                tryFallback = true;
                            }
                            else
                            {
                                ctx->SetS32(5, 5046272);
                                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetS32(5, ctx->GetS32(5) + 21440);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8248, ctx->GetU32(0));
                                ctx->SetU64(31, 0x002F18B4);
                                ctx->SetS32(6, ctx->GetS32(29) + 8248);
                                sub_003D6C98(ctx, ram);
                                ctx->SetU64(31, 0x002F18BC);
                                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                sub_002FA2B8(ctx, ram);
                                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                                bool tableMissing = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8248));
                                if (!tableMissing)
                                {
                                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                                    // Unlike the other lookups, this one reads the word 20 bytes
                                    // past the indexed slot, at table + index*4 + 20.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                                    reachedEntry = true;
                                }
                            }
                        }
                    }
                    if (reachedEntry)
                    {
                        // This test is shared by the two lookups that set reachedEntry. A nonzero
                        // word w gives register 4 the value w+4 for the tail.
                        bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(2) + 4);
                        appendLookup = !isNull;
                    }
                }
            }
        }
        else
        {
            ctx->SetS32(4, 5308416);
            ctx->SetS32(5, 5046272);
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) + 21296);
            ctx->SetU64(31, 0x002F1648);
            ctx->SetS32(4, ctx->GetS32(4) + 19760);
            sub_0034A8F8(ctx, ram);
            bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // Register 5 is the word at the returned address, or zero when sub_0034A8F8 returns
            // zero. It is then passed with the frame base to sub_003DFCA0.
            if (!isNull)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002F1660);
            // Register 18 is the loop index and starts at 0.
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(20, 5046272);
            do
            {
                // The entries are 24 bytes long, starting at 5046272+23752. For index i, the word
                // at offset 24*i+20 is compared with the word at first argument + 224. For
                // example, i=2 compares the word at offset 68.
                ctx->SetS32(2, 24);
                ctx->SetS32(17, ctx->GetS32(20) + 23752);
                // The product is kept in 64 bits and split into LO and HI, as a multiply
                // instruction would leave it. Only its low 32 bits serve as the offset.
                long product = (long)ctx->GetS32(18) * (long)ctx->GetS32(2);
                ctx->LO = unchecked((ulong)(int)product);
                ctx->HI = unchecked((ulong)(int)(product >> 32));
                ctx->SetS32(16, (int)product);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 224));
                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(16));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
                // On a match, the constant 5046272+21312 is appended through sub_003DFE60. The
                // element's word at +4 is then looked up with sub_0034A8F8, and its result, or
                // zero, is appended too.
                if (ctx->GetU64(3) == ctx->GetU64(4))
                {
                    ctx->SetS32(5, 5046272);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x002F16A8);
                    ctx->SetS32(5, ctx->GetS32(5) + 21312);
                    sub_003DFE60(ctx, ram);
                    ctx->SetS32(3, ctx->GetS32(17) + ctx->GetS32(16));
                    ctx->SetS32(4, ctx->GetS32(21) + 19760);
                    ctx->SetU64(31, 0x002F16B8);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
                    sub_0034A8F8(ctx, ram);
                    bool nameMissing = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!nameMissing)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 0x002F16CC);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_003DFE60(ctx, ram);
                    // Setting register 5 to 1 ends the loop after the first match.
                    ctx->SetS32(5, 1);
                }
                bool found = ctx->GetU64(5) != ctx->GetU64(0);
                // The index is incremented before the bound test, so at most 15 indexes are tried,
                // 0 through 14. When none match, all flags stay false and the result is built as
                // usual.
                ctx->SetS32(18, ctx->GetS32(18) + 1);
                if (found) break;
                ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 15L ? 1 : 0));
            }
            while (ctx->GetU64(2) != ctx->GetU64(0));
        }

        // The value in register 4 comes from the branch that set the flag: table value plus 48 or
        // 52, or a table word plus 4. sub_00261C50's return value is then passed with the frame
        // base to sub_003DFCA0.
        if (appendLookup)
        {
            ctx->SetU64(31, 0x002F18E4);
            sub_00261C50(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002F18F0);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
        }

        bool buildResult = true;
        if (tryFallback)
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 21456);
            ctx->SetU64(31, 0x002F1908);
            ctx->SetS32(6, 15);
            sub_0047CBB0(ctx, ram);
            bool differs = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (differs)
            {
                buildResult = false;
            }
            else
            {
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(5) + 21472);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8252, ctx->GetU32(0));
                ctx->SetU64(31, 0x002F1928);
                ctx->SetS32(6, ctx->GetS32(29) + 8252);
                sub_003D6C98(ctx, ram);
                ctx->SetU64(31, 0x002F1930);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_002FA2B8(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                bool tableMissing = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8252));
                if (!tableMissing)
                {
                    // The word at table + index*4 + 56 is compared with -1, and -1 skips the
                    // append. For example, index 2 with a table value of 3000 tests the word at
                    // 3064. Otherwise, 3076 (offset 68) goes to sub_00261C50.
                    ctx->SetS32(4, -1);
                    ctx->SetS32(6, (int)(ctx->GetU32(3) << 2));
                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(6));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56));
                    bool unset = ctx->GetU64(3) == ctx->GetU64(4);
                    // The offset is computed before the test, but the sum is only formed and used
                    // when the word is not -1.
                    ctx->SetS32(4, ctx->GetS32(6) + 68);
                    if (!unset)
                    {
                        ctx->SetU64(31, 0x002F195C);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        sub_00261C50(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x002F1968);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_003DFCA0(ctx, ram);
                    }
                }
            }
        }

        // The result build calls sub_003DFC40 on the frame base three times and sub_002753B8 once.
        // The last return value plus 1, doubled, is passed to sub_00344028, so 10 gives 22. The
        // returned value is kept in register 16, filled from the frame through sub_003DFCA0 and
        // returned in register 2.
        if (buildResult)
        {
            ctx->SetU64(31, 0x002F1970);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 0x002F1978);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_002753B8(ctx, ram);
            ctx->SetU64(31, 0x002F1980);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetU64(31, 0x002F1988);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFC40(ctx, ram);
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 0x002F1994);
            ctx->SetS32(4, (int)(ctx->GetU32(2) << 1));
            sub_00344028(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002F19A4);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 8352));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 8336));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 8320));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 8304));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 8288));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 8272));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 8256));
        ctx->SetS32(29, ctx->GetS32(29) + 8368);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // return
    }
}
