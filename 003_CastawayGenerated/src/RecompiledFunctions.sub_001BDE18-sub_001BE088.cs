/*
 * Three routines run against a register file and emulated RAM, each opening with a
 * RuntimeDispatcher.CheckEntry guard and ending by handing register 31 to
 * RuntimeDispatcher.OnReturn. sub_001BDE18 stores its second argument into a structure and pulls
 * the end word of three begin/end word pairs back to the begin word, calling sub_00463750 on two
 * of those ranges first. It then resets a few fields and records whether sub_001BC6E8 returned
 * nonzero. sub_001BDF90 walks a run of indices, maps each one to a 44-byte entry in a table
 * reached from a fixed address, and returns the index whose entry has the smallest float at offset
 * 32. sub_001BE088 checks a word and the data after it, fills several stack work areas through
 * helper calls, and returns 1 or 0 in register 2.
 */
#nullable enable
#pragma warning disable CS8981, CS0162

using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Lifted function at 0x001BDE18</summary>
    public static void sub_001BDE18(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped before any stack setup, so no matching
        // restore is needed.
        if (RuntimeDispatcher.CheckEntry(0x001BDE18u, ctx, ram))
        {
            return;
        }
        // Reserves an 80-byte frame through register 29. Registers 16–19 are saved at offsets 64,
        // 48, 32 and 16, and the return address at offset 0; all are restored from the same places
        // before the frame is released.
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        // Register 0 serves as a zero source throughout, so adding it is a plain copy. Here the
        // second argument is kept in register 2, and below the first argument is kept in register
        // 16 as the structure base.
        ctx->SetU64(2, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18));
        // 5308416 plus 1288 forms a fixed address that is passed as the first argument to
        // sub_001BD740; sub_001BDF90 builds the same address.
        ctx->SetS32(4, 5308416);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(19));
        ctx->SetS32(4, (ctx->GetS32(4) + 1288));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(18, (ctx->GetS32(16) + 4));
        // Each value written to register 31 before a call is the point the callee hands to
        // RuntimeDispatcher.OnReturn when it finishes.
        ctx->SetU64(31, 1826380ul);
        // The second argument becomes the structure's first word before sub_001BD740 runs, so that
        // call already sees it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        sub_001BD740(ctx, ram);
        // Begin and end words at offsets 4 and 8 become the first two arguments of sub_00463750,
        // with 0 as the third. The end read here stays in register 17 so the span can be measured
        // afterward.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u)));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, 1826404ul);
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
        }
        else
        {
            ctx->SetS32(3, (ctx->GetS32(3) + 4));
            bool again;
            do
            {
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul));
                again = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, (ctx->GetS32(3) + 4));
            } while (again);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4u)));
        }
        // The end word is rewritten as its current value minus the span (old end minus begin)
        // measured before the call. With begin 0x1000 and end 0x1010 left untouched by the call,
        // the span is 16 and the end becomes 0x1000, equal to the begin.
        ctx->SetS32(3, (ctx->GetS32(17) - ctx->GetS32(19)));
        ctx->SetS32(17, (ctx->GetS32(16) + 20));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4u), ctx->GetU32(2));
        // The pair at offsets 20 and 24 goes through the same steps: a call to sub_00463750 with
        // begin, end and 0, then the end is pulled back by the pre-call span.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20u)));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
        ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetU64(31, 1826500ul);
        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul));
        bool secondDone = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 7 points at the third pair, at offsets 36 and 40, which is handled without a
        // call.
        ctx->SetS32(7, (ctx->GetS32(16) + 36));
        if (!secondDone)
        {
            ctx->SetS32(3, (ctx->GetS32(3) + 4));
            bool again;
            do
            {
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul));
                again = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, (ctx->GetS32(3) + 4));
            } while (again);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u)));
        ctx->SetS32(3, (ctx->GetS32(18) - ctx->GetS32(19)));
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4u), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 36u)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4u)));
        ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul));
        bool thirdDone = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, (ctx->GetS32(5) - ctx->GetS32(3)));
        if (!thirdDone)
        {
            ctx->SetS32(3, (ctx->GetS32(3) + 8));
            bool again;
            do
            {
                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4) ? 1ul : 0ul));
                again = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, (ctx->GetS32(3) + 8));
            } while (again);
        }
        // Register 6 holds end minus begin, so end minus that difference is the begin word;
        // writing it to offset 40 empties this pair directly.
        ctx->SetS32(2, (ctx->GetS32(5) - ctx->GetS32(6)));
        ctx->SetS32(3, -1);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 4u), ctx->GetU32(2));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        // Offsets 52, 56 and 108 are cleared and offset 104 is set to -1 before sub_001BC6E8 is
        // called with the structure as its argument.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 52u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 108u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 56u), ctx->GetU32(0));
        ctx->SetU64(31, 1826660ul);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 104u), ctx->GetU32(3));
        sub_001BC6E8(ctx, ram);
        // Offset 52 becomes 1 only when sub_001BC6E8 returns nonzero; otherwise it keeps the 0
        // written above. Register 2 ends at 1 on both paths.
        bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!noResult)
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 52u), ctx->GetU32(2));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Lifted function at 0x001BDF90</summary>
    public static void sub_001BDF90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001BDF90u, ctx, ram))
        {
            return;
        }
        // The word at offset 64 of the object in register 4 marks the end of a run of 32-bit
        // indices, and the word at offset 60 points to that run's first index. That first index is
        // read before any comparison with the end.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 60u)));
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // A negative index skips the table lookup and leaves 0 as the entry address.
        bool negative = ctx->GetS64(5) < 0L;
        ctx->SetS32(2, (ctx->GetS32(2) + 1288));
        bool inRange = false;
        if (!negative)
        {
            // Words at offsets 80 and 84 of the fixed address bound the table, and their
            // difference is its size in bytes.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 80u)));
            ctx->SetS32(3, -1171390464);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84u)));
            // Together, the high half and 35747 form a 32-bit multiplier that wraps to 1 when
            // multiplied by 11. Multiplying by it and then shifting right by 2 turns a byte size
            // that is an exact multiple of 44 into an entry count: 132 bytes gives 12, and 12 >> 2
            // is 3 entries.
            ctx->SetU64(3, (ctx->GetU64(3) | 35747ul));
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(6)));
            {
                Int64 temp7 = (Int64)(ctx->GetS32(2)) * (Int64)(ctx->GetS32(3));
                ctx->LO = (UInt64)(Int32)temp7;
                ctx->HI = (UInt64)(Int32)(temp7 >> 32);
                ctx->SetS32(2, ((Int32)temp7));
            }
            ctx->SetS32(2, (ctx->GetS32(2) >> 2));
            // The index is compared as unsigned against the count, so index 3 with a count of 3 is
            // out of range.
            ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1ul : 0ul));
            inRange = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 44);
        }
        if (inRange)
        {
            {
                // An in-range index maps to the word at offset 80 plus the index times 44; an
                // out-of-range index gives 0.
                Int64 temp8 = (Int64)(ctx->GetS32(5)) * (Int64)(ctx->GetS32(2));
                ctx->LO = (UInt64)(Int32)temp8;
                ctx->HI = (UInt64)(Int32)(temp8 >> 32);
                ctx->SetS32(7, ((Int32)temp8));
            }
            ctx->SetS32(3, (ctx->GetS32(7) + ctx->GetS32(6)));
        }
        else
        {
            ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 60u)));
        ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 64u)));
        ctx->SetU64(11, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(6, (ctx->GetS32(2) + 4));
        // Only the indices after the first are scanned. If the second position already equals the
        // end, the loop is skipped and position 0 is kept.
        bool empty = ctx->GetU64(6) == ctx->GetU64(4);
        // Float register 1 holds the best value so far, starting from offset 32 of the first
        // index's entry. Register 10 holds the best position, starting at 0.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 32u)));
        if (!empty)
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(7, -1171390464);
            ctx->SetS32(8, (ctx->GetS32(2) + 1288));
            ctx->SetU64(7, (ctx->GetU64(7) | 35747ul));
            ctx->SetS32(13, (ctx->GetS32(8) + 80));
            ctx->SetS32(12, 44);
            ctx->SetU64(9, (ctx->GetU64(11) + ctx->GetU64(0)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            while (true)
            {
                // Each later index goes through the same sign, range and times-44 steps as the
                // first, with register 3 reset to 0 beforehand so a failed check leaves 0 as the
                // entry address.
                bool entryNegative = ctx->GetS64(5) < 0L;
                ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!entryNegative)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(13) + 4u)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 80u)));
                    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                    {
                        Int64 temp9 = (Int64)(ctx->GetS32(2)) * (Int64)(ctx->GetS32(7));
                        ctx->LO = (UInt64)(Int32)temp9;
                        ctx->HI = (UInt64)(Int32)(temp9 >> 32);
                        ctx->SetS32(2, ((Int32)temp9));
                    }
                    ctx->SetS32(2, (ctx->GetS32(2) >> 2));
                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(2) ? 1ul : 0ul));
                    bool entryInRange = !(ctx->GetU64(2) == ctx->GetU64(0));
                    {
                        Int64 temp10 = (Int64)(ctx->GetS32(5)) * (Int64)(ctx->GetS32(12));
                        ctx->LO = (UInt64)(Int32)temp10;
                        ctx->HI = (UInt64)(Int32)(temp10 >> 32);
                        ctx->SetS32(2, ((Int32)temp10));
                    }
                    if (entryInRange)
                    {
                        ctx->SetS32(3, (ctx->GetS32(2) + ctx->GetS32(3)));
                    }
                    else
                    {
                        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                    }
                }
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 32u)));
                // Only a strictly smaller float replaces the best, so on ties the earliest
                // position stays. A position is its byte distance from the run's start divided by
                // 4; for example, 8 bytes in is position 2.
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                ctx->SetS32(2, (ctx->GetS32(6) - ctx->GetS32(9)));
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                    ctx->SetS32(10, (ctx->GetS32(2) >> 2));
                }
                ctx->SetS32(6, (ctx->GetS32(6) + 4));
                if (ctx->GetU64(6) == ctx->GetU64(4))
                {
                    break;
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            }
        }
        // The best position times 4, added to the run's start, gives the slot whose index is
        // returned in register 2.
        ctx->SetS32(3, (Int32)(ctx->GetU32(10) << 2));
        ctx->SetS32(3, (ctx->GetS32(11) + ctx->GetS32(3)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Lifted function at 0x001BE088</summary>
    public static void sub_001BE088(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001BE088u, ctx, ram))
        {
            return;
        }
        // Reserves a 1152-byte frame. Four work areas at offsets 0, 272, 544 and 816, spaced 272
        // bytes apart, end exactly at 1088, where the return address is saved, followed by
        // registers 18, 17 and 16.
        ctx->SetS32(29, (ctx->GetS32(29) + -1152));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 1104u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 1136u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 1120u), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 1088u), ctx->GetU64(31));
        // A zero word at the address in register 5 returns 0 at once; otherwise the data from
        // offset 4 onward is processed. Register 18 keeps the first argument for later calls.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        bool isEmpty = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(18, (ctx->GetU64(4) + ctx->GetU64(0)));
        if (isEmpty)
        {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        else
        {
            ctx->SetS32(16, (ctx->GetS32(5) + 4));
            ctx->SetU64(31, 1826996ul);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            // sub_00262BB0 is called on the data after the first word, and a signed result below 2
            // returns 0.
            sub_00262BB0(ctx, ram);
            ctx->SetU64(2, (ctx->GetS64(2) < 2L ? 1ul : 0ul));
            bool tooShort = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!tooShort)
            {
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 1827020ul);
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                // sub_00262FE0 is called with that data and 0, and processing continues only when
                // it returns 46. Register 2 is cleared beforehand so every other path returns 0.
                sub_00262FE0(ctx, ram);
                ctx->SetS32(3, 46);
                bool notDot = !(ctx->GetU64(2) == ctx->GetU64(3));
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!notDot)
                {
                    // Each sub_00262B80 call receives a work-area start, a pointer 8 bytes into
                    // that area, and 260; 8 plus 260 is 268, which fits within the 272-byte
                    // spacing. Register 29 ORed with 8 equals the start plus 8 whenever bit 3 of
                    // the stack pointer is clear.
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(29) | 8ul));
                    ctx->SetU64(31, 1827048ul);
                    ctx->SetS32(6, 260);
                    sub_00262B80(ctx, ram);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1827064ul);
                    ctx->SetS32(6, -1);
                    // sub_00262DC0 receives the first work area, the input data and -1.
                    sub_00262DC0(ctx, ram);
                    ctx->SetS32(4, (ctx->GetS32(29) + 272));
                    ctx->SetS32(5, (ctx->GetS32(29) + 280));
                    ctx->SetU64(31, 1827080ul);
                    ctx->SetS32(6, 260);
                    sub_00262B80(ctx, ram);
                    ctx->SetS32(4, (ctx->GetS32(29) + 544));
                    ctx->SetS32(5, (ctx->GetS32(29) + 552));
                    ctx->SetU64(31, 1827096ul);
                    ctx->SetS32(6, 260);
                    sub_00262B80(ctx, ram);
                    // The areas at 272 and 544 are kept in registers 16 and 17, and sub_00260350
                    // is called with the first argument, area 544 and area 272, in that order.
                    ctx->SetS32(16, (ctx->GetS32(29) + 272));
                    ctx->SetS32(17, (ctx->GetS32(29) + 544));
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1827120ul);
                    ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00260350(ctx, ram);
                    ctx->SetU64(31, 1827128ul);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00262BB0(ctx, ram);
                    // If sub_00262BB0 on area 272 is positive, the result is 1 exactly when
                    // sub_00262ED8 on areas 272 and 0 returns 0, since an unsigned value below 1
                    // can only be 0.
                    bool nonPositive = ctx->GetS64(2) <= 0L;
                    ctx->SetS32(4, (ctx->GetS32(29) + 816));
                    if (!nonPositive)
                    {
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1827148ul);
                        ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                        sub_00262ED8(ctx, ram);
                        ctx->SetU64(2, (ctx->GetU64(2) < 1ul ? 1ul : 0ul));
                    }
                    else
                    {
                        // Otherwise a fourth area at 816 is set up and passed with area 544 to
                        // sub_002601E8. A nonzero sub_00262BB0 result on area 816 leads to two
                        // calls on the first argument and a return of 1; zero returns 0.
                        ctx->SetS32(5, (ctx->GetS32(29) + 824));
                        ctx->SetU64(31, 1827168ul);
                        ctx->SetS32(6, 260);
                        sub_00262B80(ctx, ram);
                        ctx->SetS32(16, (ctx->GetS32(29) + 816));
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 1827184ul);
                        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_002601E8(ctx, ram);
                        ctx->SetU64(31, 1827192ul);
                        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00262BB0(ctx, ram);
                        bool noLength = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                        if (!noLength)
                        {
                            ctx->SetU64(31, 1827208ul);
                            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                            sub_00262D98(ctx, ram);
                            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1827224ul);
                            ctx->SetS32(6, -1);
                            sub_00262DC0(ctx, ram);
                            ctx->SetS32(2, 1);
                        }
                        else
                        {
                            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                        }
                    }
                }
            }
        }
        // Every path, including the early zero returns, passes through this restore of the saved
        // registers and return address before the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 1136u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 1120u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 1104u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 1088u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 1152));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
