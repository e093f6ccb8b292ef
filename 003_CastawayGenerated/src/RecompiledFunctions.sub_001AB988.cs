/*
 * Runs one routine against an emulated register file (`ctx`) and byte-addressed guest memory
 * (`ram`), taking two pointers in registers 4 and 5 and returning 0 or 1 in register 2. When the
 * second pointer is nonzero, it empties a shared global list of words, fills it with entries from
 * an array reached through field +180 of the first pointer, and builds a list of integer points
 * with several helper calls. It then steps along each segment between consecutive points and tests
 * every sampled point against bounds held in each listed object. The first object hit goes to
 * `sub_001AC2A0`, whose answer decides the result. A 368-byte frame on register 29 holds registers
 * 16–22, register 31 and two local buffers, and every exit after entry passes through `Epilogue`,
 * which restores them.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Reads its arguments from registers 4 and 5 and, as in the calls it makes, passes arguments
    /// in registers 4–7, takes results from register 2 and sets register 31 to the address after
    /// each call before making it.
    /// </summary>
    public static unsafe void sub_001AB988(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry, the routine returns before any frame is built, so
        // none of the restore code below runs.
        if (RuntimeDispatcher.CheckEntry(0x001AB988u, ctx, ram)) return;
        // Opens the 368-byte frame; registers 16–22 are saved as 128-bit values at offsets 256–352
        // and register 31 at offset 240, all undone in reverse at `Epilogue`.
        ctx->SetS32(29, ctx->GetS32(29) + -368);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(21));
        // Adding register 0, which always reads as zero, is a plain copy; here the first argument
        // is kept in register 18 for the whole routine, and the next copy keeps the second in
        // register 21.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(16));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(22));
        // A zero second argument skips all the work and reaches the shared zero-result path at the
        // end.
        bool noTarget = ctx->GetU64(21) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetU64(31));
        if (!noTarget)
        {
            ctx->SetS32(5, 5308416);
            // Adding 4294967216u to a 32-bit address wraps to subtracting 80, so with 5308416
            // (0x510000) the flag word sits at 0x50FFB0; 4294967200u likewise subtracts 96.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967216u));
            bool initialized = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(20, 5308416);
            // While the flag word is zero, it is set to 1 and the three words at 96 below 0x510000
            // are zeroed before `sub_0047D090` runs with register 4 = 1966080 − 13888; the flag
            // makes this happen once.
            if (!initialized)
            {
                ctx->SetS32(3, 1);
                ctx->SetS32(2, ctx->GetS32(20) + -96);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294967216u, ctx->GetU32(3));
                ctx->SetS32(4, 1966080);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
                ctx->SetS32(4, ctx->GetS32(4) + -13888);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294967200u, ctx->GetU32(0));
                ctx->SetU64(31, 0x001AB9ECul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
                sub_0047D090(ctx, ram);
            }
            // Register 17 keeps the list header address; the first two header words, read into
            // registers 19 and 16, are used below as the list's start and end.
            ctx->SetS32(17, ctx->GetS32(20) + -96);
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294967200u));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001ABA08ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // `sub_00463750` receives (start, end, 0); its result in register 2 is then compared
            // with the reread end.
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            // This walk moves register 3 in 4-byte steps until it is no longer below the end,
            // changing only registers 2 and 3.
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            }
            else
            {
                ctx->SetS32(3, ctx->GetS32(3) + 4);
                bool scanning;
                do
                {
                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
                    scanning = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, ctx->GetS32(3) + 4);
                }
                while (scanning);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            }
            // The new end is the reread end minus the original length; for start 0x1000 and end
            // 0x1010 the length is 16, so an unchanged end goes back to 0x1000 and the list is
            // empty while its third word stays as it was.
            ctx->SetS32(3, ctx->GetS32(16) - ctx->GetS32(19));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
            // The object at field +180 of the first argument holds an array of 4-byte words from
            // +8272 up to +8276; their difference shifted right by 2 is the entry count, e.g.
            // 0x2000..0x200C gives 3.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8272u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8276u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            ctx->SetS32(17, ctx->GetS32(2) >> 2);
            // The test is signed, so a zero or negative count skips the scan and leaves the list
            // empty.
            bool noEntries = ctx->GetS64(17) <= 0L;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!noEntries)
            {
                // Register 19 = 0x510000 + 19760; the word at its +372 is the value each entry is
                // checked against below.
                ctx->SetS32(2, 5308416);
                ctx->SetS32(19, ctx->GetS32(2) + 19760);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180u));
                while (true)
                {
                    // The array start is reread through field +180 on every pass (register 3 is
                    // reloaded before each new pass), so the element address is that start plus
                    // index × 4.
                    ctx->SetS32(4, (int)((uint)ctx->GetU32(16) << 2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 372u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8272u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    bool differs = ctx->GetU64(5) != ctx->GetU64(3);
                    // The entry is parked at sp+224 because the calls below overwrite registers
                    // and the append path later passes this slot's address.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetU32(3));
                    // Only an entry equal to the word at register 19 + 372 goes through the extra
                    // checks below; any other entry goes straight to the owner comparison.
                    if (!differs)
                    {
                        ctx->SetU64(31, 0x001ABA94ul);
                        sub_00177FC8(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001ABAA4ul);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        // `sub_00177F18` gets the result of `sub_00177FC8` and two zeros; a zero
                        // answer skips the remaining extra checks.
                        sub_00177F18(ctx, ram);
                        bool noHandle = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                        if (noHandle)
                        {
                            goto CompareOwner;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 372u));
                        // A zero field at +1520 of the object named by register 19 + 372 also
                        // skips to the owner comparison, with register 9 already reloaded from
                        // sp+224.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1520u));
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            goto CompareOwner;
                        }
                        ctx->SetU64(31, 0x001ABAC4ul);
                        // A zero result from `sub_00120B38` ends the whole scan early and jumps to
                        // `ProcessList` with register 2 set to the list header, keeping whatever
                        // entries were appended so far.
                        sub_00120B38(ctx, ram);
                        bool rejected = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(20) + -96);
                        if (rejected)
                        {
                            goto ProcessList;
                        }
                    }
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                CompareOwner:
                    bool isSelf = ctx->GetU64(9) == ctx->GetU64(18);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    if (!isSelf)
                    {
                        // A nonzero signed halfword at +1352 of the first argument makes every
                        // entry skip the reference count and the append, though the scan still
                        // runs to the end.
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 1352u));
                        bool locked = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(17)) ? 1UL : 0UL);
                        if (locked)
                        {
                            goto CheckMore;
                        }
                        // Register 8 counts the array elements whose 168-byte records, from the
                        // element's +1488 up to its +1492, hold no word at +132 equal to the
                        // entry; the scan stops at the first element that has such a record.
                        bool none = ctx->GetS64(17) <= 0L;
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!none)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180u));
                            ctx->SetU64(10, ctx->GetU64(9) + ctx->GetU64(0));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8272u));
                            bool more;
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1492u));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1488u));
                                // An element whose record range is empty counts as not referencing
                                // the entry.
                                if (ctx->GetU64(3) == ctx->GetU64(4))
                                {
                                    ctx->SetS32(8, ctx->GetS32(8) + 1);
                                }
                                else
                                {
                                    // The first record is checked before the loop, so the loop
                                    // starts at the second one; hitting the range end counts the
                                    // element and moves to the next.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132u));
                                    if (ctx->GetU64(2) != ctx->GetU64(10))
                                    {
                                        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                                        ctx->SetU64(5, ctx->GetU64(9) + ctx->GetU64(0));
                                        ctx->SetS32(3, ctx->GetS32(3) + 168);
                                        while (true)
                                        {
                                            if (ctx->GetU64(3) == ctx->GetU64(6))
                                            {
                                                ctx->SetS32(8, ctx->GetS32(8) + 1);
                                                goto NextCandidate;
                                            }
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 132u));
                                            if (ctx->GetU64(2) == ctx->GetU64(5))
                                            {
                                                break;
                                            }
                                            ctx->SetS32(3, ctx->GetS32(3) + 168);
                                        }
                                    }
                                    // Register 3 stopping short of the range end means a record
                                    // matched; the break leaves the outer scan with register 8
                                    // below the count.
                                    if (ctx->GetU64(3) != ctx->GetU64(4))
                                    {
                                        break;
                                    }
                                    ctx->SetS32(8, ctx->GetS32(8) + 1);
                                }
                            NextCandidate:
                                ctx->SetU64(2, (ctx->GetS64(8) < ctx->GetS64(17)) ? 1UL : 0UL);
                                more = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(7, ctx->GetS32(7) + 4);
                            }
                            while (more);
                        }
                        // The entry is appended only when the counter equals the entry count, that
                        // is, when no element of the array references it.
                        bool hasMismatch = ctx->GetU64(8) != ctx->GetU64(17);
                        ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(17)) ? 1UL : 0UL);
                        if (hasMismatch)
                        {
                            goto CheckMore;
                        }
                        // The append writes at the end and moves the end by 4 while the end is
                        // below the third header word; otherwise `sub_001D1DD8` gets the header,
                        // the end and the address sp+224 of the parked entry.
                        ctx->SetS32(4, ctx->GetS32(20) + -96);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                        ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL);
                        bool full = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(6, ctx->GetS32(29) + 224);
                        if (!full)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u));
                            ctx->SetS32(2, ctx->GetS32(5) + 4);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x001ABB94ul);
                            sub_001D1DD8(ctx, ram);
                        }
                    }
                    // Every path that reaches `CheckMore` must have register 2 set to "next index
                    // < count"; the jumps above set it before leaving.
                    ctx->SetU64(2, (ctx->GetS64(16) < ctx->GetS64(17)) ? 1UL : 0UL);
                CheckMore:
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 180u));
                }
            }
            ctx->SetS32(2, ctx->GetS32(20) + -96);
        // `ProcessList` needs register 2 = list header; the list length (end − start) >> 2 being
        // zero skips everything and returns 0.
        ProcessList:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294967200u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
            ctx->SetS32(3, ctx->GetS32(3) >> 2);
            bool empty = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(17, ctx->GetS32(29) + 16);
            if (!empty)
            {
                // Field +76 of the second argument is kept in register 16; `sub_001E5010` gets the
                // second argument, and its result becomes the fourth argument of `sub_001E4E20`,
                // which also gets sp+16, the first argument and that field.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 76u));
                ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001ABBCCul);
                ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001E5010(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001ABBE0ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001E4E20(ctx, ram);
                // The three zeroed words at sp+192..200 form a buffer of 8-byte points; only the
                // first two words are read below, as start and end.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetU32(0));
                ctx->SetS32(20, ctx->GetS32(29) + 192);
                ctx->SetS32(22, 4980736);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196u));
                ctx->SetS32(2, 1);
                // The word at sp+16+148 is set to 1 and sp+144 to 0 before `sub_001CC218` runs on
                // sp+16.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 148u, ctx->GetU32(2));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196u, ctx->GetU32(3));
                ctx->SetU64(31, 0x001ABC10ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(0));
                sub_001CC218(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(31, 0x001ABC20ul);
                ctx->SetS32(6, 500);
                // `sub_001CC350` receives sp+16, the point buffer and 500; a zero result skips the
                // path walk and goes to the zero-result teardown.
                sub_001CC350(ctx, ram);
                bool failed = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196u));
                if (!failed)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u));
                    // The point count is (end − start) >> 3, so fewer than 2 points (e.g. 8 bytes)
                    // means there is no segment to walk.
                    ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(3));
                    ctx->SetS32(2, ctx->GetS32(2) >> 3);
                    ctx->SetU64(2, (ctx->GetU64(2) < 2UL) ? 1UL : 0UL);
                    bool tooShort = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196u));
                    if (tooShort)
                    {
                        goto FreeBuffers;
                    }
                    // Register 11 addresses the segment's first point, register 9 its second
                    // point, and register 13 holds the hit object, still zero.
                    ctx->SetU64(11, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetS32(9, ctx->GetS32(11) + 8);
                    bool single = ctx->GetU64(9) == ctx->GetU64(4);
                    ctx->SetU64(13, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!single)
                    {
                        ctx->SetS32(2, 5308416);
                        // 1065353216 is the IEEE-754 bit pattern of 1.0f, placed in F7; register
                        // 18 = −1 serves the sign tests and register 19 keeps the buffer end.
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(7, ctx->GetU32(1));
                        ctx->SetS32(24, ctx->GetS32(2) + -96);
                        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                        ctx->SetS32(18, -1);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
                        while (true)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4u));
                            // Each difference is replaced by its negation unless −1 < value, which
                            // gives absolute values, e.g. dx = 3 stays 3 and dy = −2 becomes 2.
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4u));
                            ctx->SetU64(3, (ctx->GetS64(18) < ctx->GetS64(2)) ? 1UL : 0UL);
                            ctx->SetS32(6, ctx->GetS32(0) - ctx->GetS32(2));
                            ctx->SetS32(5, ctx->GetS32(5) - ctx->GetS32(4));
                            if (ctx->GetU64(3) != 0UL)
                            {
                                ctx->SetU64(6, ctx->GetU64(2));
                            }
                            ctx->SetS32(4, ctx->GetS32(0) - ctx->GetS32(5));
                            ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(5)) ? 1UL : 0UL);
                            if (ctx->GetU64(2) == 0UL)
                            {
                                ctx->SetU64(5, ctx->GetU64(4));
                            }
                            // The step count is max(|dx|, |dy|) + 1 and F4 = 1 / steps; for points
                            // (10,20) and (13,18) that is 4 steps and F4 = 0.25.
                            ctx->SetU64(3, (ctx->GetS64(5) < ctx->GetS64(6)) ? 1UL : 0UL);
                            bool useFirst = ctx->GetU64(3) != ctx->GetU64(0);
                            ctx->SetS32(2, ctx->GetS32(6) + 1);
                            if (!useFirst)
                            {
                                ctx->SetS32(2, ctx->GetS32(5) + 1);
                            }
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->F[4] = Ps2Float.Div(ctx->F[7], ctx->F[0]);
                            // F2, the segment parameter t, starts from register 0's zero bits,
                            // i.e. 0.0f.
                            ctx->SetFpuBits(2, ctx->GetU32(0));
                            bool found = ctx->GetU64(13) != ctx->GetU64(0);
                            // Register 15 addresses the point after the second one and becomes the
                            // next segment's second point.
                            ctx->SetS32(15, ctx->GetS32(9) + 8);
                            if (!found)
                            {
                                ctx->SetS32(16, 5308416);
                                // 1056964608 is the bit pattern of 0.5f (F5), added before each
                                // float-to-int conversion; F6 holds 1.0 for the end test, and
                                // register 14 the list end.
                                ctx->SetS32(1, 1056964608);
                                ctx->SetFpuBits(5, ctx->GetU32(1));
                                ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 4u));
                                ctx->SetS32(17, ctx->GetS32(16) + -96);
                                ctx->SetS32(1, 1065353216);
                                ctx->SetFpuBits(6, ctx->GetU32(1));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
                                while (true)
                                {
                                    // The next t is computed into F3 now but committed to F2 only
                                    // after this sample has been tested.
                                    ctx->F[3] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                                    ctx->SetFpuBits(1, ctx->GetU32(3));
                                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294967200u));
                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                                    ctx->SetFpuBits(0, ctx->GetU32(2));
                                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                    // x = first.x + t·dx + 0.5 before conversion; for first.x =
                                    // 10, dx = 3 and t = 0.25 that is 11.25. y is built the same
                                    // way and stored at sp+212.
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                                    ctx->SetS32(4, (int)ctx->GetFpuBits(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU32(4));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4u));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4u));
                                    ctx->SetFpuBits(1, ctx->GetU32(3));
                                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                                    ctx->SetFpuBits(0, ctx->GetU32(2));
                                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
                                    ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
                                    ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                                    // An empty global list skips the bounds test, so sampling
                                    // continues without a hit.
                                    bool sameList = ctx->GetU64(6) == ctx->GetU64(14);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212u, ctx->GetU32(2));
                                    if (!sameList)
                                    {
                                        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                                        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
                                        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetS32(12, 1);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                        while (true)
                                        {
                                            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                                            // An object is hit when its +220 word ≤ x < its +212
                                            // word and its +216 word ≤ y < its +208 word; register
                                            // 4 ends up 1 only then.
                                            ctx->SetS32(3, ctx->GetS32(3) + 208);
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                                            ctx->SetU64(2, (ctx->GetS64(8) < ctx->GetS64(2)) ? 1UL : 0UL);
                                            bool outside = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                            if (!outside)
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                                                ctx->SetU64(2, (ctx->GetS64(8) < ctx->GetS64(2)) ? 1UL : 0UL);
                                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                                {
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 208u));
                                                    ctx->SetU64(2, (ctx->GetS64(7) < ctx->GetS64(2)) ? 1UL : 0UL);
                                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                                    {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                                                        ctx->SetU64(4, ctx->GetU64(12) + ctx->GetU64(0));
                                                        ctx->SetU64(2, (ctx->GetS64(7) < ctx->GetS64(2)) ? 1UL : 0UL);
                                                        if (ctx->GetU64(2) != 0UL)
                                                        {
                                                            ctx->SetU64(4, ctx->GetU64(0));
                                                        }
                                                    }
                                                }
                                            }
                                            // A miss moves to the next list word and stops after
                                            // the last one, leaving register 13 at zero.
                                            if (ctx->GetU64(4) == ctx->GetU64(0))
                                            {
                                                ctx->SetS32(6, ctx->GetS32(6) + 4);
                                            }
                                            else
                                            {
                                                ctx->SetU64(13, ctx->GetU64(5) + ctx->GetU64(0));
                                                break;
                                            }
                                            if (ctx->GetU64(6) == ctx->GetU64(10))
                                            {
                                                break;
                                            }
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                                        }
                                    }
                                    // t advances; once t is no longer below 1.0 the segment is
                                    // finished, so with 4 steps the samples are t = 0, 0.25, 0.5
                                    // and 0.75, and the second point is sampled as the next
                                    // segment's start.
                                    ctx->SetFpuBits(2, ctx->GetFpuBits(3));
                                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[6]);
                                    if (!ctx->Cop1Condition)
                                    {
                                        ctx->SetU64(11, ctx->GetU64(9) + ctx->GetU64(0));
                                        goto AdvanceSegment;
                                    }
                                    // A hit stops sampling at once; the code after the loop then
                                    // moves on and the segment loop exits.
                                    if (ctx->GetU64(13) != ctx->GetU64(0))
                                    {
                                        break;
                                    }
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
                                }
                            }
                            ctx->SetU64(11, ctx->GetU64(9) + ctx->GetU64(0));
                        AdvanceSegment:
                            ctx->SetU64(9, ctx->GetU64(15) + ctx->GetU64(0));
                            if (ctx->GetU64(9) == ctx->GetU64(19) || ctx->GetU64(13) != ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(11)));
                        }
                    }
                    bool noMatch = ctx->GetU64(13) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(13) + ctx->GetU64(0));
                    if (!noMatch)
                    {
                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001ABE28ul);
                        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                        // The hit object goes to `sub_001AC2A0` with the second argument and the
                        // point buffer; a nonzero answer leads to teardown with result 1, a zero
                        // answer to the shared teardown with result 0.
                        sub_001AC2A0(ctx, ram);
                        bool declined = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u));
                        if (!declined)
                        {
                            // The point range is walked in 8-byte steps, then a nonzero buffer
                            // start goes to `sub_003C0540`.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196u));
                            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL);
                            bool atEnd = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                            if (!atEnd)
                            {
                                ctx->SetS32(3, ctx->GetS32(3) + 8);
                                bool advancing;
                                do
                                {
                                    ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL);
                                    advancing = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                                }
                                while (advancing);
                            }
                            if (ctx->GetU64(4) == ctx->GetU64(0))
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            }
                            else
                            {
                                ctx->SetU64(31, 0x001ABE70ul);
                                sub_003C0540(ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            }
                            // 4980736 − 32736 is written to sp+32, the sp+16..sp+20 range is
                            // walked in 16-byte steps, and a nonzero start at sp+16 goes to
                            // `sub_003C0540`.
                            ctx->SetS32(3, ctx->GetS32(22) + -32736);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                            ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(5)) ? 1UL : 0UL);
                            bool done = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
                            if (!done)
                            {
                                ctx->SetS32(4, ctx->GetS32(4) + 16);
                                bool stepping;
                                do
                                {
                                    ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(5)) ? 1UL : 0UL);
                                    stepping = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(4, ctx->GetS32(4) + 16);
                                }
                                while (stepping);
                            }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                            bool nothingToFree = ctx->GetU64(4) == ctx->GetU64(0);
                            ctx->SetS32(2, 1);
                            if (!nothingToFree)
                            {
                                ctx->SetU64(31, 0x001ABEBCul);
                                sub_003C0540(ctx, ram);
                                // Register 2 is set to 1 again because the call just made returns
                                // its own value in register 2.
                                ctx->SetS32(2, 1);
                            }
                            // Jumping to `Epilogue` skips the zeroing of register 2 at the end, so
                            // the caller sees 1.
                            goto Epilogue;
                        }
                    }
                }
                // Reached after a failed `sub_001CC350`, no hit, or a zero answer from
                // `sub_001AC2A0`; the too-short path jumps in below with registers 3 and 5 already
                // loaded.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 196u));
            // Same teardown as the success path — walk the points, hand a nonzero point buffer and
            // a nonzero sp+16 start to `sub_003C0540`, and rewrite sp+32 — but ending with result
            // 0.
            FreeBuffers:
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL);
                bool pointsDone = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                if (!pointsDone)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                    bool walking;
                    do
                    {
                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL);
                        walking = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                    }
                    while (walking);
                }
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                }
                else
                {
                    ctx->SetU64(31, 0x001ABF08ul);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                }
                ctx->SetS32(3, ctx->GetS32(22) + -32736);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(5)) ? 1UL : 0UL);
                bool pathDone = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
                if (!pathDone)
                {
                    ctx->SetS32(4, ctx->GetS32(4) + 16);
                    bool moving;
                    do
                    {
                        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(5)) ? 1UL : 0UL);
                        moving = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(4) + 16);
                    }
                    while (moving);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                bool bufferEmpty = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!bufferEmpty)
                {
                    ctx->SetU64(31, 0x001ABF54ul);
                    sub_003C0540(ctx, ram);
                }
            }
        }
        // Register 2 is zeroed here, after any call above, so every path that reaches this line
        // returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    Epilogue:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 240u));
        // Drops the 368-byte frame before the dispatcher continues at the restored return address.
        ctx->SetS32(29, ctx->GetS32(29) + 368);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
