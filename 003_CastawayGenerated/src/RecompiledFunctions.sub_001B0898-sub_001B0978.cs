/*
 * Two routines share one emulated register file (CpuContext) and a flat RAM image, and they follow
 * MIPS register usage: r29 is the stack pointer, r31 the return address, r4 to r6 carry arguments,
 * r2 carries the result and r0 reads as zero. Each routine first offers its entry address to
 * RuntimeDispatcher.CheckEntry. It then reserves a stack frame, saves the registers it reuses,
 * walks memory structures and makes direct and table-based calls. At the end it restores the frame
 * and passes r31 to RuntimeDispatcher.OnReturn. sub_001B0898 leaves 0 or 1 in r2, and sub_001B0978
 * may shorten a 12-byte-entry array held at a0+1320 and may then call sub_001DD210.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Every exit path leaves either 0 or 1 in r2. The argument in r4 is kept in r16 for the whole
    /// body and is used as the object whose fields at +1420 and +1424 are read.
    /// </summary>
    public static void sub_001B0898(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the body must not run at
        // all.
        if (RuntimeDispatcher.CheckEntry(0x001B0898u, ctx, ram)) return;
        // Reserves 48 bytes; the saves below fill offsets 32, 16 and 0, and the epilogue reads the
        // same offsets back before adding 48 again.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Before each call, r31 is loaded with the address that follows the call site. This lets
        // the callee's OnReturn see where control resumes, so each constant must match its own
        // call.
        ctx->SetU64(31, 0x001B08B0ul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_002535B0(ctx, ram);
        {
            // The test is captured before r2 is cleared on the next line. The branch therefore
            // sees the call's result, while the early-exit path already holds 0 in r2.
            bool cond409 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond409)
            {
                // Reads a signed halfword at +1420 and keeps only bit 0. With a value of 6, the
                // masked result is 0 and the routine returns 0.
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 1420u));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                {
                    bool cond396 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 5308416);
                    if (!cond396)
                    {
                        // r17 becomes a fixed base of 5308416 + 19760 = 5328176 and is reused for
                        // the reads at +372 below.
                        ctx->SetS32(17, ctx->GetS32(2) + 19760);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 372u));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, 5308416);
                        }
                        else
                        {
                            ctx->SetU64(31, 0x001B08E0ul);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1424u));
                            sub_00250DE8(ctx, ram);
                            {
                                // If the first sub_00250DE8 call returns zero, the routine exits
                                // with 0 and the comparison below is skipped.
                                bool cond406 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                if (cond406) goto l400;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 372u));
                            ctx->SetU64(31, 0x001B08F4ul);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1424u));
                            sub_00250DE8(ctx, ram);
                            // Table call: the object's first word points to a table, the halfword
                            // at +168 is added to the object pointer to form r4, and the word at
                            // +172 is the target.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168u));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172u));
                            var tgt405 = ctx->GetU32(5);
                            ctx->SetU64(31, 0x001B0908ul);
                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(tgt405, ctx, ram);
                            // The first table call's result is parked in r16 (the argument is no
                            // longer needed) so it can be compared with the second result.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1424u));
                            ctx->SetU64(31, 0x001B0914ul);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            sub_00250DE8(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168u));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172u));
                            var tgt411 = ctx->GetU32(5);
                            ctx->SetU64(31, 0x001B0928ul);
                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(tgt411, ctx, ram);
                            {
                                // Both objects go through the same lookup and table slot. The
                                // routine returns 1 only when the two results are equal, otherwise
                                // 0.
                                bool cond404 = !(ctx->GetU64(2) == ctx->GetU64(16));
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                if (cond404) goto l400;
                            }
                            {
                                int cond408 = 1;
                                ctx->SetS32(2, 1);
                                if (cond408 != 0) goto l400;
                            }
                        }
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        // The offset wraps in 32-bit arithmetic: 5308416 + 0xFFFFA6B4 gives
                        // 5308416 - 22860 = 5285556. The word read there is the object for this
                        // table call.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6B4u));
                        // In this path the table pointer is at +12 of the object rather than at
                        // +0; the adjustment halfword is at +40 and the target at +44.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
                        var tgt418 = ctx->GetU32(2);
                        ctx->SetU64(31, 0x001B0954ul);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(tgt418, ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        {
                            bool cond419 = !(ctx->GetU64(3) == ctx->GetU64(0));
                            ctx->SetS32(2, 1);
                            if (cond419) goto l400;
                        }
                    }
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }
        }
        l400:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// The argument r4 is kept in r18 as the owner object. r19 = r18+1320 addresses a begin/end
    /// pointer pair of an array of 12-byte entries: begin at +0, end at +4. r21 records whether an
    /// entry was removed.
    /// </summary>
    public static void sub_001B0978(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001B0978u, ctx, ram)) return;
        // Reserves 112 bytes: six 128-bit register saves at offsets 16 to 96 and r31 at offset 0.
        // The epilogue restores the same layout.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        ctx->SetS32(19, ctx->GetS32(18) + 1320);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Table call on the owner: the table pointer is at +80, the adjustment halfword at +136
        // and the target at +140. The result is moved into r4 and compared with the last entry's
        // field below.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u));
        var tgt781 = ctx->GetU32(2);
        ctx->SetU64(31, 0x001B09B8ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(tgt781, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1320u));
        ctx->SetS32(3, -1431699456);
        ctx->SetU64(3, ctx->GetU64(3) | 43691ul);
        ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(2));
        // Only the low 32 bits go to r2. LO and HI are still written from the full product, as the
        // hardware multiply does.
        long _mix1 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)_mix1; ctx->HI = (ulong)(int)(_mix1 >> 32); ctx->SetS32(2, (int)_mix1);
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        {
            bool cond414 = ctx->GetU64(2) == ctx->GetU64(0);
            // r20 points at the last entry (end - 12). It is the destination for the shifting
            // copies below.
            ctx->SetS32(20, ctx->GetS32(16) + -12);
            if (!cond414)
            {
                // r3 is the last entry's word at +4, and r2 becomes that value minus 1.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                ctx->SetS32(2, ctx->GetS32(3) + -1);
                {
                    bool cond413 = !(ctx->GetU64(4) == ctx->GetU64(2));
                    ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(3)) ? 1UL : 0UL));
                    if (!cond413)
                    {
                        // The last entry's first word plus 132, with 62 in r5, is the argument to
                        // sub_00215868. sub_00215D90 then receives the same pair plus a third
                        // value.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFFFF4u));
                        ctx->SetS32(5, 62);
                        ctx->SetU64(21, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x001B0A08ul);
                        ctx->SetS32(4, ctx->GetS32(4) + 132);
                        sub_00215868(ctx, ram);
                        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(5, 62);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFFFF4u));
                        // The halfword from sub_00215868's result is decremented and then
                        // sign-truncated to 16 bits by the shift pair. For 0 it gives -1; for
                        // -32768 the value -32769 wraps to 32767.
                        ctx->SetS32(6, ctx->GetS32(6) + -1);
                        ctx->SetS32(6, (int)((uint)ctx->GetS32(6) << 16));
                        ctx->SetS32(4, ctx->GetS32(4) + 132);
                        ctx->SetU64(31, 0x001B0A28ul);
                        ctx->SetS32(6, ctx->GetS32(6) >> 16);
                        sub_00215D90(ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1320u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                        // Begin is reloaded because the calls above may change memory. With begin
                        // equal to end, the loop is skipped.
                        if (ctx->GetU64(16) == ctx->GetU64(2))
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                            // Walks every entry from begin in 12-byte steps. An entry is passed to
                            // sub_001A6238 (with owner+540, its first word and 0) only if its word
                            // at +8 and the owner's word at +1336 are both non-zero.
                            while (true)
                            {
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1336u));
                                    {
                                        bool cond412 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(4, ctx->GetS32(18) + 540);
                                        if (!cond412)
                                        {
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                            ctx->SetU64(31, 0x001B0A60ul);
                                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                            sub_001A6238(ctx, ram);
                                        }
                                        // The end pointer is reread on each pass so the stop test
                                        // uses the current end after any call.
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                                    }
                                }
                                ctx->SetS32(16, ctx->GetS32(16) + 12);
                                if (ctx->GetU64(16) == ctx->GetU64(2)) break;
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                            }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        }
                        // r21 still holds the end pointer read before any call. Entries from there
                        // up to the current end are copied back by 12 bytes; if the end has not
                        // moved, nothing is copied.
                        ctx->SetU64(2, ((ctx->GetU64(21) < ctx->GetU64(4)) ? 1UL : 0UL));
                        {
                            bool cond422 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
                            if (!cond422)
                            {
                                ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
                                while (true)
                                {
                                    // Each 12-byte entry moves as an unaligned 8-byte left/right
                                    // load and store pair plus a 4-byte word at +8. The entries
                                    // therefore only need 4-byte alignment.
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7u);
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7u);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(6));
                                    ctx->SetS32(2, ctx->GetS32(2) + 12);
                                    {
                                        // Source and destination advance together, and the copy
                                        // stops when the source reaches the end pointer held in
                                        // r4.
                                        bool cond423 = !(ctx->GetU64(2) == ctx->GetU64(4));
                                        ctx->SetS32(3, ctx->GetS32(3) + 12);
                                        if (!cond423) break;
                                    }
                                }
                            }
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                        ctx->SetS32(21, 1);
                        ctx->SetS32(2, ctx->GetS32(2) + -12);
                        {
                            int cond425 = 1;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
                            if (cond425 != 0) goto l418;
                        }
                    }
                    {
                        // Reached when r4 differs from the last entry's +4 word minus 1. The same
                        // decrement, calls, copy and shrink happen only when the earlier signed
                        // test found r4 < r3.
                        bool cond424 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(17, ctx->GetU64(19) + ctx->GetU64(0));
                        if (!cond424)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFFFF4u));
                            ctx->SetS32(5, 62);
                            ctx->SetU64(31, 0x001B0AD8ul);
                            ctx->SetS32(4, ctx->GetS32(4) + 132);
                            sub_00215868(ctx, ram);
                            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(5, 62);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xFFFFFFF4u));
                            ctx->SetS32(6, ctx->GetS32(6) + -1);
                            ctx->SetS32(6, (int)((uint)ctx->GetS32(6) << 16));
                            ctx->SetS32(4, ctx->GetS32(4) + 132);
                            ctx->SetU64(31, 0x001B0AF8ul);
                            ctx->SetS32(6, ctx->GetS32(6) >> 16);
                            sub_00215D90(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                            ctx->SetU64(2, ((ctx->GetU64(16) < ctx->GetU64(4)) ? 1UL : 0UL));
                            {
                                bool cond429 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                                if (!cond429)
                                {
                                    ctx->SetU64(3, ctx->GetU64(20) + ctx->GetU64(0));
                                    while (true)
                                    {
                                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(2) + 7u);
                                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(2));
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(3) + 7u);
                                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(3));
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(6));
                                        ctx->SetS32(2, ctx->GetS32(2) + 12);
                                        {
                                            bool cond430 = !(ctx->GetU64(2) == ctx->GetU64(4));
                                            ctx->SetS32(3, ctx->GetS32(3) + 12);
                                            if (!cond430) break;
                                        }
                                    }
                                }
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                            ctx->SetS32(21, 1);
                            ctx->SetS32(2, ctx->GetS32(2) + -12);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(2));
                        }
                    }
                    l418:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                    ctx->SetS32(3, -1431699456);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1320u));
                    ctx->SetU64(3, ctx->GetU64(3) | 43691ul);
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                    long _mix2 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)_mix2; ctx->HI = (ulong)(int)(_mix2 >> 32); ctx->SetS32(2, (int)_mix2);
                    ctx->SetS32(2, ctx->GetS32(2) >> 2);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 0x001B0B70ul);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_001DD210(ctx, ram);
                        {
                            int cond428 = 1;
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                            if (cond428 != 0) goto l419;
                        }
                    }
                    {
                        // When nothing was removed, the routine returns with the non-zero count
                        // still in r2.
                        bool cond427 = ctx->GetU64(21) == ctx->GetU64(0);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                        if (cond427) goto l419;
                    }
                    ctx->SetS32(4, ctx->GetS32(18) + 540);
                    // Reads two words at owner+540+768 and +772. If they are equal, the routine
                    // returns with r2 = 12.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 768u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 772u));
                    {
                        bool cond426 = ctx->GetU64(2) == ctx->GetU64(3);
                        ctx->SetS32(2, 12);
                        if (cond426) goto l419;
                    }
                    {
                        uint _dividend1 = ctx->GetU32(3); uint _divisor1 = ctx->GetU32(2); if (_divisor1 == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFul; ctx->HI = (ulong)(int)_dividend1; } else { ctx->LO = (ulong)(int)(_dividend1 / _divisor1); ctx->HI = (ulong)(int)(_dividend1 % _divisor1); }
                    }
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }
                    // The remainder selects a 64-byte record starting at owner+540. For example, a
                    // remainder of 3 gives offset 192.
                    ctx->SetU64(3, ctx->HI);
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(3) << 6));
                    ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
                    // Bit 15 of the record's word at +52 decides the outcome. If it is clear, the
                    // routine returns 0; if it is set, sub_001DD210 runs on the owner.
                    ctx->SetS32(2, ctx->GetS32(2) >> 15);
                    ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                    {
                        bool cond431 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
                        if (cond431) goto l419;
                    }
                    ctx->SetU64(31, 0x001B0BC8ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_001DD210(ctx, ram);
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // Shared exit: r16 has already been restored on every path that jumps here. The lines that
        // follow restore r17 to r21 and r31 and release the 112-byte frame.
        l419:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
