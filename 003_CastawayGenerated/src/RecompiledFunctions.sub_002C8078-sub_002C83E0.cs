/*
 * Four routines work on the emulated CPU state in CpuContext and the RAM buffer; each takes an
 * object address in register 4 and updates fields of that object at offsets 136 through 196. Each
 * calls sub_002BD7E0 with the word at offset 296 and, depending on the signed result, may look up
 * an entry with sub_0034A9E8 and pass that entry's first word, or zero when the lookup returns
 * zero, to sub_00261738 along with the address of offset 180. Offsets 188, 192 and 196 are then
 * handled the same way or given a fixed address, the words at 136, 140, 148 and 164 are stored,
 * and sub_002BB5B8 is called with the address of offset 136. Registers 29 and 31 serve as stack
 * pointer and return address, and registers 16 to 18 are saved in a stack frame on entry and
 * restored before RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Of the four routines, only this one runs lookups for both offset 188 and offset 192, and it
    /// leaves the word at offset 136 set to 2.
    /// </summary>
    public static unsafe void sub_002C8078(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns before the stack pointer or any register
        // changes, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x002C8078u, ctx, ram)) return;
        // Opens a 64-byte frame with the return address at offset 0 and registers 18, 17 and 16 at
        // offsets 16, 32 and 48. The reads before return mirror this layout.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // The object address is kept in register 16 because register 4 is reused as the first
        // argument of every call. Adding register 0, which reads as zero, makes this a plain copy.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetS32(4, ctx->GetS32(16) + 136);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is loaded before each call with an address inside this method's own range.
        // For example, 2916508 is 0x002C809C, 36 bytes past the entry at 0x002C8078. The incoming
        // value was saved in the frame beforehand.
        ctx->SetU64(31, 2916508ul);
        // Register 18 holds the upper half of a base that survives the calls. Adding 19760 gives
        // 0x00514D30, the first argument of every sub_0034A9E8 call here.
        ctx->SetS32(18, 0x00510000);
        sub_002BB5E0(ctx, ram);
        ctx->SetU64(31, 2916516ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296u));
        sub_002BD7E0(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // The result is tested as signed. Negative values and values of 3 or more skip both cases,
        // 0 and 1 take the first case, and exactly 2 takes the second.
        bool isNegative = ctx->GetS64(3) < 0L;
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2L ? 1 : 0));
        if (!isNegative)
        {
            bool lessThanTwo = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(5, 0x004D0000);
            if (lessThanTwo)
            {
                // The lookup arguments are 0x00514D30 and 0x004D0000 + 792 = 0x004D0318. The
                // offset-180 address goes into register 17 first so that it survives the call.
                ctx->SetS32(4, ctx->GetS32(18) + 19760);
                ctx->SetS32(5, ctx->GetS32(5) + 792);
                ctx->SetU64(31, 2916572ul);
                ctx->SetS32(17, ctx->GetS32(16) + 180);
                sub_0034A9E8(ctx, ram);
                bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 5 defaults to zero, so a lookup that returns zero passes 0 to
                // sub_00261738 instead of reading RAM at address 0.
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!isNull)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 2916592ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00261738(ctx, ram);
            }
            else
            {
                // Register 2 is reused as the constant 2 for an equality test. A result of 3 or
                // more leaves offset 180 untouched by this method.
                ctx->SetS32(2, 2);
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetS32(5, 0x004D0000);
                    ctx->SetS32(4, ctx->GetS32(18) + 19760);
                    // This is the same lookup as in the 0-or-1 case, but with 0x004D0000 + 832 =
                    // 0x004D0340 as the second argument.
                    ctx->SetS32(5, ctx->GetS32(5) + 832);
                    ctx->SetU64(31, 2916616ul);
                    ctx->SetS32(17, ctx->GetS32(16) + 180);
                    sub_0034A9E8(ctx, ram);
                    bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!isNull)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 2916636ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00261738(ctx, ram);
                }
            }
        }
        // From here on, register 18 holds the full base 0x00514D30, so the lookups for offsets 188
        // and 192 copy it straight into register 4.
        ctx->SetS32(18, ctx->GetS32(18) + 19760);
        ctx->SetS32(5, 0x004D0000);
        ctx->SetS32(5, ctx->GetS32(5) + -584);
        ctx->SetU64(31, 2916656ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_0034A9E8(ctx, ram);
        // Register 17 takes the offset-188 address, since the offset-180 address is no longer
        // needed and register 17 keeps its value across the call that follows.
        ctx->SetS32(17, ctx->GetS32(16) + 188);
        bool firstIsNull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!firstIsNull)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2916680ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, ctx->GetS32(16) + 192);
        ctx->SetS32(5, 0x004D0000);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 2916700ul);
        ctx->SetS32(5, ctx->GetS32(5) + -576);
        sub_0034A9E8(ctx, ram);
        bool secondIsNull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!secondIsNull)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2916720ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(5, 0x004D0000);
        ctx->SetS32(4, ctx->GetS32(16) + 196);
        ctx->SetU64(31, 2916736ul);
        // Offset 196 gets no lookup. sub_00261738 receives 0x004D0000 + -1896 = 0x004CF898
        // directly.
        ctx->SetS32(5, ctx->GetS32(5) + -1896);
        sub_00261738(ctx, ram);
        // Offsets 140 and 148 are set to 0 from register 0, 164 to 1 and 136 to 2. All of these
        // stores happen before sub_002BB5B8 is called.
        ctx->SetS32(3, 1);
        ctx->SetS32(2, 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(16) + 136);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(3));
        ctx->SetU64(31, 2916768ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(2));
        sub_002BB5B8(ctx, ram);
        // Restores registers 16 to 18 and the return address, then releases the 64 bytes so
        // register 29 matches its value on entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Only offset 180 can get a looked-up value here. Offsets 188, 192 and 196 all receive
    /// 0x004CF898, and the method ends with 136 at 0 and 148 at 1.
    /// </summary>
    public static unsafe void sub_002C81B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C81B8u, ctx, ram)) return;
        // The frame is 48 bytes because register 18 is not used and so is not saved.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2916820ul);
        ctx->SetS32(4, ctx->GetS32(17) + 136);
        sub_002BB5E0(ctx, ram);
        ctx->SetU64(31, 2916828ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 296u));
        sub_002BD7E0(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        bool isNegative = ctx->GetS64(3) < 0L;
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2L ? 1 : 0));
        if (!isNegative)
        {
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // With no base kept in register 18, 0x00514D30 is rebuilt in register 4 for each
                // lookup. The second argument here is 0x004D0000 + 872 = 0x004D0368.
                ctx->SetS32(4, 0x00510000);
                ctx->SetS32(5, 0x004D0000);
                ctx->SetS32(5, ctx->GetS32(5) + 872);
                ctx->SetU64(31, 2916884ul);
                ctx->SetS32(4, ctx->GetS32(4) + 19760);
                sub_0034A9E8(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(17) + 180);
                bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!isNull)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 2916908ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00261738(ctx, ram);
            }
            else
            {
                ctx->SetS32(2, 2);
                bool isTwo = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(16, 0x004D0000);
                if (isTwo)
                {
                    ctx->SetS32(4, 0x00510000);
                    ctx->SetS32(5, 0x004D0000);
                    // For a result of exactly 2 the second argument is 0x004D0000 + 904 =
                    // 0x004D0388.
                    ctx->SetS32(5, ctx->GetS32(5) + 904);
                    ctx->SetU64(31, 2916936ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 19760);
                    sub_0034A9E8(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(17) + 180);
                    bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!isNull)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 2916960ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00261738(ctx, ram);
                }
            }
        }
        ctx->SetS32(16, 0x004D0000);
        ctx->SetS32(4, ctx->GetS32(17) + 188);
        // Register 16 now holds 0x004CF898 and keeps it across calls, so it supplies register 5 to
        // all three sub_00261738 calls without being recomputed.
        ctx->SetS32(16, ctx->GetS32(16) + -1896);
        ctx->SetU64(31, 2916980ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(17) + 192);
        ctx->SetU64(31, 2916992ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2917004ul);
        ctx->SetS32(4, ctx->GetS32(17) + 196);
        sub_00261738(ctx, ram);
        // Offsets 164, 136 and 140 become 0 and offset 148 becomes 1, whereas the other three
        // methods set 164 to 1 and 148 to 0.
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(17) + 136);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, ctx->GetU32(0));
        ctx->SetU64(31, 2917032ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(3));
        sub_002BB5B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// This method has the branch structure of sub_002C8078, but only offset 188 gets a second
    /// lookup. Offset 192 shares the fixed address with offset 196, and offset 136 ends at 1.
    /// </summary>
    public static unsafe void sub_002C82C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C82C0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(4, ctx->GetS32(17) + 136);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2917092ul);
        ctx->SetS32(18, 0x00510000);
        sub_002BB5E0(ctx, ram);
        ctx->SetU64(31, 2917100ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 296u));
        sub_002BD7E0(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        bool isNegative = ctx->GetS64(3) < 0L;
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2L ? 1 : 0));
        if (!isNegative)
        {
            bool lessThanTwo = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(5, 0x004D0000);
            if (lessThanTwo)
            {
                ctx->SetS32(4, ctx->GetS32(18) + 19760);
                // Results 0 and 1 use 0x004D0000 + 960 = 0x004D03C0, and a result of 2 uses + 984
                // = 0x004D03D8.
                ctx->SetS32(5, ctx->GetS32(5) + 960);
                ctx->SetU64(31, 2917156ul);
                ctx->SetS32(16, ctx->GetS32(17) + 180);
                sub_0034A9E8(ctx, ram);
                bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!isNull)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 2917176ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00261738(ctx, ram);
            }
            else
            {
                ctx->SetS32(2, 2);
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetS32(5, 0x004D0000);
                    ctx->SetS32(4, ctx->GetS32(18) + 19760);
                    ctx->SetS32(5, ctx->GetS32(5) + 984);
                    ctx->SetU64(31, 2917200ul);
                    ctx->SetS32(16, ctx->GetS32(17) + 180);
                    sub_0034A9E8(ctx, ram);
                    bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!isNull)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 2917220ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00261738(ctx, ram);
                }
            }
        }
        // Register 5 is reloaded because both branches change it, and 19760 is added again because
        // register 18 still holds only the upper half. The second argument becomes 0x004D0000 +
        // -544 = 0x004CFDE0.
        ctx->SetS32(5, 0x004D0000);
        ctx->SetS32(4, ctx->GetS32(18) + 19760);
        ctx->SetS32(5, ctx->GetS32(5) + -544);
        ctx->SetU64(31, 2917240ul);
        ctx->SetS32(16, ctx->GetS32(17) + 188);
        sub_0034A9E8(ctx, ram);
        bool entryIsNull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!entryIsNull)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2917260ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(16, 0x004D0000);
        ctx->SetS32(4, ctx->GetS32(17) + 192);
        ctx->SetS32(16, ctx->GetS32(16) + -1896);
        ctx->SetU64(31, 2917280ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2917292ul);
        ctx->SetS32(4, ctx->GetS32(17) + 196);
        sub_00261738(ctx, ram);
        // Offsets 140 and 148 end at 0, and offsets 164 and 136 both end at 1 from register 3.
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(17) + 136);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164u, ctx->GetU32(3));
        ctx->SetU64(31, 2917320ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136u, ctx->GetU32(3));
        sub_002BB5B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// This method starts by calling sub_002BD978 instead of sub_002BB5E0, and it handles only
    /// results 0 and 1 for offset 180. A result of 2 gets no lookup.
    /// </summary>
    public static unsafe void sub_002C83E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C83E0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(18, 0x00510000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2917380ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 296u));
        sub_002BD978(ctx, ram);
        ctx->SetU64(31, 2917388ul);
        // The word at offset 296 is read again rather than reused, because register 4 does not
        // keep its value across the sub_002BD978 call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 296u));
        sub_002BD7E0(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2L ? 1 : 0));
        // The less-than-two test comes before the sign test. Only 0 and 1 reach the lookup, while
        // negative values and values of 2 or more go straight to the shared tail.
        bool atLeastTwo = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 5 is set before the branch so that the shared -544 step builds 0x004CFDE0 on
        // the paths that skip the lookup.
        ctx->SetS32(5, 0x004D0000);
        if (!atLeastTwo)
        {
            bool isNegative = ctx->GetS64(3) < 0L;
            ctx->SetS32(4, ctx->GetS32(18) + 19760);
            if (!isNegative)
            {
                ctx->SetS32(5, 0x004D0000);
                ctx->SetS32(5, ctx->GetS32(5) + 1016);
                ctx->SetU64(31, 2917428ul);
                ctx->SetS32(16, ctx->GetS32(17) + 180);
                sub_0034A9E8(ctx, ram);
                bool isNull = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!isNull)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
                ctx->SetU64(31, 2917448ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00261738(ctx, ram);
                // Resetting register 5 after the lookup's calls lets the shared step add -544 to
                // the same upper half on every path.
                ctx->SetS32(5, 0x004D0000);
            }
        }
        // Register 4 is set again because the skip paths never reach the assignment inside the
        // branch, and on the lookup path the calls have replaced it.
        ctx->SetS32(4, ctx->GetS32(18) + 19760);
        ctx->SetS32(5, ctx->GetS32(5) + -544);
        ctx->SetU64(31, 2917468ul);
        ctx->SetS32(16, ctx->GetS32(17) + 188);
        sub_0034A9E8(ctx, ram);
        bool entryIsNull = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!entryIsNull)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 2917488ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetS32(16, 0x004D0000);
        ctx->SetS32(4, ctx->GetS32(17) + 192);
        ctx->SetS32(16, ctx->GetS32(16) + -1896);
        ctx->SetU64(31, 2917508ul);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2917520ul);
        ctx->SetS32(4, ctx->GetS32(17) + 196);
        sub_00261738(ctx, ram);
        // As in sub_002C82C0, offsets 140 and 148 end at 0 and offsets 164 and 136 end at 1.
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(17) + 136);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164u, ctx->GetU32(3));
        ctx->SetU64(31, 2917548ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136u, ctx->GetU32(3));
        sub_002BB5B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
