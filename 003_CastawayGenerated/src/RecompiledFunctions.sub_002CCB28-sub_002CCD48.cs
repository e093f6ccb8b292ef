/*
 * Three guest routines that work on a CPU register context and guest RAM. Each one saves its
 * callee-saved registers and return address on the guest stack, does its work, restores them and
 * hands ra to OnReturn. The first two answer a yes/no question about an object passed in r4 and
 * leave 1 or 0 in r2. To get the answer they call function addresses stored in a table whose
 * address sits at object+4. The third counts the list elements that a filter function accepts,
 * asks sub_003C0418 for a block sized for that many 12-byte records, and fills one record per
 * accepted element through sub_002CC928. Before every call, ra is loaded with that call site's
 * guest return address, so the callee's OnReturn is handed the address that follows the call.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns 0 or 1 in r2 for the object in r4. The word at guest address 0x00499C38 chooses
    /// which test runs: that address is 0x004A0000 plus the sign-extended offset 0xFFFF9C38, which
    /// is -0x63C8.
    /// </summary>
    public static unsafe void sub_002CCB28(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this entry address, the whole body is skipped,
        // including building the stack frame.
        if (RuntimeDispatcher.CheckEntry(0x002CCB28U, ctx, ram))
            return;
        // Opens a 32-byte frame. s0 (r16) is saved as 128 bits at sp+16 and ra at sp, so s0 can
        // hold the object across the indirect calls. Both are restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) - 32);
        ctx->SetS32(2, 0x004A0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        ctx->SetS32(3, 2);
        // r0 always reads as zero, so adding it is a plain register copy. s0 keeps the object
        // pointer from a0 for every later call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A value of 2 at 0x00499C38 selects the first branch; any other value selects the second.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFF9C38u));
        if (ctx->GetU64(4) == ctx->GetU64(3))
        {
            // Every indirect call here takes the same steps. It fetches the table address stored
            // at object+4 and reads a signed 16-bit adjustment at the table offset, plus the
            // function address in the word after it. It then sets a0 to the object plus that
            // adjustment and calls. This call uses the entry at 0xA0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xA0u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xA4u));
            uint firstHandler = ctx->GetU32(2);
            ctx->SetU64(31, 0x002CCB60UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(firstHandler, ctx, ram);
            // The result is 1 only when the 0xA0 entry returns zero and the 0xC8 entry then
            // returns nonzero. r2 is cleared before each test, so every other outcome leaves 0.
            bool firstSet = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!firstSet)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xC8u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xCCu));
                uint secondHandler = ctx->GetU32(2);
                ctx->SetU64(31, 0x002CCB7CUL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(secondHandler, ctx, ram);
                bool secondClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!secondClear)
                {
                    ctx->SetS32(2, 1);
                }
            }
        }
        else
        {
            // The word at object+4 is loaded here before the zero test. When the object is zero,
            // the 0xC0 and 0xA0 calls are skipped and control goes straight to the 0x78 checks
            // with that loaded value.
            bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
            bool finished = false;
            if (!isNull)
            {
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xC0u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xC4u));
                uint stateHandler = ctx->GetU32(2);
                ctx->SetU64(31, 0x002CCBA4UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                // A zero from the 0xC0 entry skips the 0xA0 test and falls through to the 0x78
                // checks.
                RuntimeDispatcher.CallIndirect(stateHandler, ctx, ram);
                bool stateClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
                if (!stateClear)
                {
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xA0u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xA4u));
                    uint checkHandler = ctx->GetU32(2);
                    ctx->SetU64(31, 0x002CCBBCUL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(checkHandler, ctx, ram);
                    // If 0xC0 gave nonzero and 0xA0 gives zero, the answer is 1 and the 0x78
                    // checks are skipped. Otherwise the table word is reloaded for them.
                    bool checkClear = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (checkClear)
                    {
                        finished = true;
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
                    }
                }
            }
            if (!finished)
            {
                // The 0x78 entry is called up to three times, and each check uses the newest
                // result rather than a stored one. The first result must be nonzero. The second
                // must point at a nonzero word at +8. Through the third, that word's target must
                // hold 2 at +0x14. For example, if p is returned, q is the word at p+8 and the
                // word at q+0x14 is 2, r2 ends as 1; if q is 0, r2 ends as 0.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x78u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x7Cu));
                uint dataHandler = ctx->GetU32(2);
                ctx->SetU64(31, 0x002CCBD8UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(dataHandler, ctx, ram);
                bool noData = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noData)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x78u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x7Cu));
                    uint dataHandler2 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x002CCBF4UL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(dataHandler2, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x8u));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x78u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x7Cu));
                        uint dataHandler3 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x002CCC14UL);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(dataHandler3, ctx, ram);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x8u));
                        ctx->SetS32(5, 2);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x14u));
                        bool matches = ctx->GetU64(3) == ctx->GetU64(5);
                        ctx->SetS32(2, 1);
                        if (!matches)
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                    }
                }
            }
        }
        // Restores s0 and ra from the frame and pops the 32 bytes before handing ra to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 or 1 in r2 for the object in r4; an object of zero gives 0. The 0x20 entry decides
    /// the path: a result of 0 or 1 gives 1, any result other than 2 gives 0, and only 2 leads to
    /// the further checks. Each comparison calls the entry again instead of reusing the earlier
    /// result. For example, results of 3, 3 and 3 fail the zero, one and two tests in turn, so r2
    /// ends as 0.
    /// </summary>
    public static unsafe void sub_002CCC40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002CCC40U, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) - 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (isNull)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24u));
            uint modeHandler = ctx->GetU32(2);
            ctx->SetU64(31, 0x002CCC68UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(modeHandler, ctx, ram);
            // r2 is set to 1 before the branch, so a zero result returns 1 directly.
            bool modeZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!modeZero)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24u));
                uint modeHandler2 = ctx->GetU32(2);
                ctx->SetU64(31, 0x002CCC84UL);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(modeHandler2, ctx, ram);
                ctx->SetS32(3, 1);
                if (ctx->GetU64(2) == ctx->GetU64(3))
                {
                    ctx->SetS32(2, 1);
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x20u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x24u));
                    uint modeHandler3 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x002CCCA8UL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(modeHandler3, ctx, ram);
                    ctx->SetS32(3, 2);
                    bool notModeTwo = ctx->GetU64(2) != ctx->GetU64(3);
                    // r2 is cleared ahead of each remaining test, so any failing check exits with
                    // 0.
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!notModeTwo)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x78u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x7Cu));
                        uint dataHandler = ctx->GetU32(2);
                        ctx->SetU64(31, 0x002CCCC8UL);
                        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(dataHandler, ctx, ram);
                        // Tests the bit of value 16 in the word at +4 of the address that the 0x78
                        // entry returns. If the bit is clear, the answer is 0.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4u));
                        ctx->SetU64(3, ctx->GetU64(3) & 16UL);
                        bool flagClear = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!flagClear)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xA0u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xA4u));
                            uint checkHandler = ctx->GetU32(2);
                            ctx->SetU64(31, 0x002CCCECUL);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            // The 0xA0 and 0xB0 entries must both return zero to reach the last
                            // check. A nonzero result from either gives 0.
                            RuntimeDispatcher.CallIndirect(checkHandler, ctx, ram);
                            bool checkSet = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!checkSet)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xB0u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xB4u));
                                uint blockHandler = ctx->GetU32(2);
                                ctx->SetU64(31, 0x002CCD08UL);
                                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(blockHandler, ctx, ram);
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                                else
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xC0u));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xC4u));
                                    uint stateHandler = ctx->GetU32(2);
                                    ctx->SetU64(31, 0x002CCD24UL);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    // The 0xC0 result is moved to r3. r2 ends as 1 when that
                                    // result is zero and 0 otherwise, so 1 needs a mode of 2, the
                                    // bit set, and zeros from 0xA0, 0xB0 and 0xC0.
                                    RuntimeDispatcher.CallIndirect(stateHandler, ctx, ram);
                                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                                    bool stateZero = ctx->GetU64(3) == ctx->GetU64(0);
                                    ctx->SetS32(2, 1);
                                    if (!stateZero)
                                    {
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Restores s0 and ra and releases the 32-byte frame before returning through OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Builds an array of 12-byte records for the header object in r4, which is kept in s1. Header
    /// word 0 points at a list whose begin and end addresses are at +4 and +8. Word 8 receives the
    /// accepted count, word 0xC holds the filter function address and word 4 receives the records.
    /// The first pass calls the filter on each element only to count acceptances; the second pass
    /// calls it again and fills one record per accepted element.
    /// </summary>
    public static unsafe void sub_002CCD48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002CCD48U, ctx, ram))
            return;
        // An 80-byte frame holds s3, s2, s1 and s0 at sp+0x10 through sp+0x40 and ra at sp. These
        // callee-saved registers therefore survive the filter and helper calls while holding the
        // count, record offset, header and index.
        ctx->SetS32(29, ctx->GetS32(29) - 80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x002CCD68UL);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // sub_002E4748 is called with a0 still holding the header, and the list pointer is read
        // only after it returns.
        sub_002E4748(ctx, ram);
        // A zero list pointer skips all work, leaving header words 4 and 8 untouched.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        bool noList = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noList)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x8u));
            // The element count is (end - begin) >> 2, since each element is a 4-byte word: begin
            // 0x1000 and end 0x1010 give 4. The count is fixed in s3 and bounds both passes.
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(19, ctx->GetS32(2) >> 2);
            bool isEmpty = ctx->GetS64(19) <= 0L;
            // The accepted count in word 8 is reset before counting, so it reflects only this
            // call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8u, ctx->GetU32(0));
            if (!isEmpty)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                while (true)
                {
                    // Each iteration rereads the list and recomputes its size from begin and end.
                    // When the index is at or past that size, it passes 0 instead of an element.
                    // The loop bound stays the count taken before the loop.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x8u));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
                    bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                    if (inRange)
                    {
                        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xCu));
                    uint filter = ctx->GetU32(2);
                    ctx->SetU64(31, 0x002CCDC8UL);
                    // The filter at header+0xC receives the element in a0. A nonzero r2 counts as
                    // accepted and increments word 8, and the index advances either way.
                    RuntimeDispatcher.CallIndirect(filter, ctx, ram);
                    bool rejected = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    if (!rejected)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) + 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x8u, ctx->GetU32(2));
                    }
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(19) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                }
            }
            // With no accepted elements, sub_003C0418 is not called and header word 4 keeps its
            // previous value.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x8u));
            bool noneAccepted = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(4, 12);
            if (!noneAccepted)
            {
                // The 32-bit multiply also sets LO and HI, as the hardware multiply does. The size
                // passed in a0 is 12 bytes per record plus 16, so 3 accepted elements give 3*12+16
                // = 52.
                long product = (long)ctx->GetS32(16) * (long)ctx->GetS32(4);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(4, (int)product);
                ctx->SetU64(31, 0x002CCE00UL);
                ctx->SetS32(4, ctx->GetS32(4) + 16);
                // The address returned in r2 gets the record count in its first word, and the
                // records start 16 bytes in, at r5.
                sub_003C0418(ctx, ram);
                ctx->SetS32(5, ctx->GetS32(2) + 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
                ctx->SetS32(3, ctx->GetS32(16) - 1);
                bool countZero = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
                if (!countZero)
                {
                    // Fills every record with -1, 0, 0. r3 counts down from count-1 and the loop
                    // stops once it reaches -1. With a count of 3 it runs for r3 = 2, 1 and 0,
                    // writing three records.
                    ctx->SetS32(4, -1);
                    bool more;
                    do
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                        ctx->SetS32(3, ctx->GetS32(3) - 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x4u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8u, ctx->GetU32(0));
                        more = ctx->GetU64(3) != ctx->GetU64(4);
                        ctx->SetS32(2, ctx->GetS32(2) + 12);
                    } while (more);
                }
                // Header word 4 gets the address of the first record, not the start of the block
                // returned by sub_003C0418.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x4u, ctx->GetU32(5));
                bool stillEmpty = ctx->GetS64(19) <= 0L;
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!stillEmpty)
                {
                    // s2 is the byte offset of the next record to fill. It grows by 12 only when
                    // the filter accepts, so records are packed in the order elements are
                    // accepted.
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    while (true)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x8u));
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                        ctx->SetS32(2, ctx->GetS32(2) >> 2);
                        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
                        bool entryInRange = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                        if (entryInRange)
                        {
                            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        }
                        else
                        {
                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xCu));
                        uint entryFilter = ctx->GetU32(2);
                        ctx->SetU64(31, 0x002CCE80UL);
                        RuntimeDispatcher.CallIndirect(entryFilter, ctx, ram);
                        // A rejected element only advances the index, and its record slot is not
                        // consumed.
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                        }
                        else
                        {
                            // Recomputes the list bounds to fetch the element again for
                            // sub_002CC928, passing 0 if the index is now out of range. r4 becomes
                            // the current record's address.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4u));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x8u));
                            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
                            ctx->SetS32(3, ctx->GetS32(3) >> 2);
                            ctx->SetU64(3, ctx->GetS64(16) < ctx->GetS64(3) ? 1UL : 0UL);
                            bool sourceInRange = ctx->GetU64(3) != ctx->GetU64(0);
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(18));
                            if (sourceInRange)
                            {
                                ctx->SetS32(2, (int)ctx->GetU32(16) << 2);
                                ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            }
                            else
                            {
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            // sub_002CC928 receives the record address in a0, the element in a1
                            // and the element's list index in a2. The filter must answer as it did
                            // in the first pass, since the block was sized from that pass's count.
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 0x002CCECCUL);
                            ctx->SetS32(18, ctx->GetS32(18) + 12);
                            sub_002CC928(ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                        }
                        ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(19) ? 1UL : 0UL);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                            break;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    }
                }
            }
        }
        // Restores s0 through s3 and ra from the frame and releases the 80 bytes before handing ra
        // to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
