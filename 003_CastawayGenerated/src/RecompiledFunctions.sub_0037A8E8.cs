/*
 * Runs one routine against an emulated CPU context and memory. Register 29 is the stack pointer
 * for a 192-byte frame, register 31 is the return target handed to RuntimeDispatcher.OnReturn, and
 * register 4 brings in a structure whose word at +0 is an entry count c and whose word at +8
 * points to an array of entry addresses. A 16-bit value at a fixed address is raised on entry and
 * lowered again on both exit paths. The routine gets a number n from sub_003A8700 and tests a
 * 7-bit field and bit 4 in the top entry's first word. If the test fails, it only removes the top
 * n + 2 entries. If it passes, it first walks n entries under the top two, then queries the top
 * entry, and then removes n + 2 entries; entries are invoked through function addresses read from
 * tables they point to.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    public static unsafe void sub_0037A8E8(CpuContext* ctx, byte* ram)
{
    // When the dispatcher reports that it handled this entry address itself, the body is skipped
    // before any register or memory change.
    if (RuntimeDispatcher.CheckEntry(0x0037a8e8, ctx, ram))
        return;

    ctx->SetS32(5, unchecked((int)4849664));
    // Reserves the 192-byte frame; each exit adds 192 back, so the two exits must stay in step
    // with this size.
    ctx->SetS32(29, ctx->GetS32(29) + -192);
    // 4294964776u is -2520 in 32-bit unsigned wrap. The 16-bit value at that address is
    // incremented here, and its address is kept at sp+0 so each exit can reload it after register
    // 5 has been reused.
    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4294964776u));
    ctx->SetS32(3, ctx->GetS32(5) + -2520);
    // Registers 20 and 21 are saved before this routine overwrites them. Moving these saves below
    // those writes would store the wrong values.
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
    ctx->SetS32(2, ctx->GetS32(2) + 1);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 4294964776u, (ushort)ctx->GetU32(2));
    // Register 20 keeps the input structure pointer for the whole routine. The count at +0 is
    // re-read from memory at each use rather than cached.
    ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
    // The restore blocks at both exits read these same offsets, so any change to the layout must
    // be mirrored in both places.
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(30));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
    // With count c at +0 and array base b at +8, the next steps form b + 4c and b + 4(c − 1), then
    // read 4 bytes below each. Example: c = 3, b = 0x1000 reads the top entry at 0x1008 and the
    // next at 0x1004. Both reads stay inside the array only when c is at least 2.
    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u)));
    ctx->SetS32(2, ctx->GetS32(3) + -1);
    ctx->SetS32(3, unchecked((int)ctx->GetU32(3) << 2));
    ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));
    // Before each call, register 31 gets a constant that differs per call site; the value the
    // caller gave is restored from the frame at the exits.
    ctx->SetU64(31, 3647832ul);
    ctx->SetS32(22, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u)));
    // sub_003A8700 receives the second-from-top entry in register 4. Its result, copied to
    // register 21, is the n that sizes both the walk and the removal of n + 2 entries.
    sub_003A8700(ctx, ram);
    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22))));
    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
    // The logical shift keeps the top 7 bits of the top entry's first word. Subtracting 43 and
    // comparing unsigned against 3 accepts only 43, 44 and 45, because anything below 43 becomes a
    // negative value that is huge when read unsigned. Example: 44 gives 1, which passes; 40 gives
    // −3, which fails.
    ctx->SetS32(4, unchecked((int)ctx->GetU32(3) >>> 25));
    ctx->SetS32(2, ctx->GetS32(4) + -43);
    ctx->SetU64(2, (ctx->GetU64(2) < (ulong)3 ? 1u : 0));
    // Outside 43..45 the flag in register 5 is zero; inside, it is bit 4 of the same word.
    if (ctx->GetU64(2) == ctx->GetU64(0))
    {
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    }
    else
    {
        ctx->SetS32(2, unchecked((int)ctx->GetU32(3) >> 4));
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
    }
    // Register 2 is loaded with the same base on every route because the long path uses it as a
    // base for its first read.
    bool _branchCond = !(ctx->GetU64(5) == ctx->GetU64(0));
    ctx->SetS32(2, unchecked((int)5439488));
    if (!_branchCond)
    {
        // A zero flag gets a second chance: a field of exactly 9 also selects bit 4. Register 5 is
        // cleared first, so any other field leaves the flag at zero.
        ctx->SetS32(2, 9);
        _branchCond = !(ctx->GetU64(4) == ctx->GetU64(2));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_branchCond)
        {
            ctx->SetS32(2, unchecked((int)ctx->GetU32(3) >> 4));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        }
        _branchCond = !(ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetS32(2, unchecked((int)5439488));
        // If the flag is still zero, the short path removes n + 2 entries, lowers the entry value
        // and returns without building anything.
        if (!_branchCond)
        {
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
            ctx->SetS32(17, ctx->GetS32(21) + 2);
            // If c is below n + 2, no calls are made and c is left unchanged, but the entry value
            // is still lowered. Register 5 is reloaded before the branch so both outcomes reach
            // that decrement with its address.
            ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(17) ? 1u : 0));
            _branchCond = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            if (!_branchCond)
            {
                // A non-positive n + 2 skips the calls, but the subtraction from the count below
                // still happens.
                ctx->SetU64(2, ctx->GetS64(17) < (long)1 ? 1UL : 0UL);
                _branchCond = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(16, 1);
                if (!_branchCond)
                {
                    ctx->SetS32(19, unchecked((int)5111808));
                    ctx->SetS32(18, unchecked((int)5111808));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
                    while (true)
                    {
                        // On pass k (register 16, starting at 1), the code takes element c − k and
                        // reads the table address at entry+8. It adds the signed 16-bit offset at
                        // table+16 to the entry to form register 4, then calls the address at
                        // table+20 with registers 5, 6 and 7 set to fixed values.
                        ctx->SetS32(5, ctx->GetS32(19) + -6224);
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u)));
                        ctx->SetS32(6, ctx->GetS32(18) + -6424);
                        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                        ctx->SetS32(7, unchecked((int)(180)));
                        ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u)));
                        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
                        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
                        var _funcAddr = ctx->GetU32(8);
                        ctx->SetU64(31, 3648000ul);
                        ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(_funcAddr, ctx, ram);
                        // The loop ends once k exceeds n + 2, so n + 2 calls are made from the top
                        // down. Example: c = 5, n = 1 calls elements 4, 3 and 2. The count is
                        // reloaded because register 2 was reused.
                        ctx->SetU64(2, (ctx->GetS64(17) < ctx->GetS64(16) ? 1u : 0));
                        _branchCond = !(ctx->GetU64(2) == ctx->GetU64(0));
                        if (_branchCond)
                        {
                            break;
                        }
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
                    }
                }
                // The count is lowered by n + 2 only after all the calls. Example: 5 − 3 leaves 2.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(2));
                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            }
            // Undoes the increment made on entry, testing only the low 16 bits. When the result is
            // 0, sub_003AD7F8 is called with register 4 read from a fixed address and register 6
            // set to the 16-bit value at +4 plus 9.
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
            _branchCond = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            if (!_branchCond)
            {
                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(2, unchecked((int)5439488));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)));
                ctx->SetU64(31, 3648068ul);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            // Restores registers from the offsets they were saved at, frees the frame, and passes
            // register 31 to the dispatcher as the return target.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
    // On the long path, register 30 holds n + 2 for the final removal because registers 16 to 19
    // are reused by the walk.
    ctx->SetS32(5, unchecked((int)(48)));
    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956u)));
    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetU64(31, 3648096ul);
    ctx->SetS32(30, ctx->GetS32(21) + 2);
    // sub_003ACFC8 is called with the word at a fixed address and 48, and its result goes straight
    // to sub_0037F0D8. That second result, kept in register 23, is passed to every sub_0037F698
    // call and to sub_003A26B0.
    sub_003ACFC8(ctx, ram);
    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetU64(31, 3648104ul);
    sub_0037F0D8(ctx, ram);
    // If n is zero or less, the walk is skipped, but the top entry is still queried and n + 2
    // entries are still removed.
    bool _skipLoop = ctx->GetS64(21) <= 0L;
    ctx->SetU64(23, ctx->GetU64(2) + ctx->GetU64(0));
    if (!_skipLoop)
    {
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
        while (true)
        {
            // Pass i (register 19, starting at 0) takes element c − 3 − i, one of the entries
            // under the top two. Example: c = 6, n = 2 visits elements 3 and 2. The address at
            // table+36, called with the entry plus the signed offset at table+32, returns an
            // object that is kept in register 18.
            ctx->SetS32(3, ctx->GetS32(19) + 2);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)));
            ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u)));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
            var _funcAddr = ctx->GetU32(2);
            ctx->SetU64(31, 3648164ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_funcAddr, ctx, ram);
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u)));
            // A zero word at object+12 sends control into a block that builds a replacement and
            // stores it there at the end of the block.
            _branchCond = !(ctx->GetU64(17) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            if (!_branchCond)
            {
                // The replacement comes from sub_003ACFC8 with the word at a fixed address and 36,
                // followed by sub_003ACB48 with 28 and sub_003A2418 on replacement+12 with 8. Its
                // word at +8 is set before sub_003A2418 and overwritten afterward.
                ctx->SetS32(2, unchecked((int)5439488));
                ctx->SetS32(5, unchecked((int)(36)));
                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956u)));
                ctx->SetU64(31, 3648196ul);
                sub_003ACFC8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, unchecked((int)(28)));
                ctx->SetU64(31, 3648216ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, unchecked((int)5177344));
                ctx->SetS32(4, ctx->GetS32(16) + 12);
                ctx->SetS32(3, ctx->GetS32(3) + 4928);
                ctx->SetS32(5, unchecked((int)(8)));
                ctx->SetU64(31, 3648240ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
                sub_003A2418(ctx, ram);
                ctx->SetS32(4, unchecked((int)5177344));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(3, ctx->GetS32(4) + 17600);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
                // −33 clears only bit 5 of the first word. Word +32 is zeroed, and +8 now points
                // to the table whose +8 and +12 are read next.
                ctx->SetS32(4, unchecked((int)(-33)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(4));
                bool _branchCond2 = ctx->GetU64(17) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                // If the replacement is nonzero, the address at its table+12 is called with the
                // replacement plus the signed offset at table+8, and register 7 set to 102.
                if (!_branchCond2)
                {
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u)));
                    ctx->SetS32(2, unchecked((int)5111808));
                    ctx->SetS32(3, unchecked((int)5177344));
                    ctx->SetS32(5, ctx->GetS32(2) + -8168);
                    ctx->SetS32(3, ctx->GetS32(3) + 17608);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
                    ctx->SetS32(7, unchecked((int)(102)));
                    ctx->SetS32(3, unchecked((int)5111808));
                    var _funcAddr4 = ctx->GetU32(2);
                    ctx->SetU64(31, 3648320ul);
                    ctx->SetS32(6, ctx->GetS32(3) + -8296);
                    RuntimeDispatcher.CallIndirect(_funcAddr4, ctx, ram);
                }
                // Object+12 is read again after those calls instead of reusing the zero seen
                // earlier. A nonzero value is called through its own table (offset at +16, address
                // at +20) with register 7 set to 103.
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u)));
                bool _branchCond3 = ctx->GetU64(8) == ctx->GetU64(0);
                ctx->SetS32(4, unchecked((int)5111808));
                if (!_branchCond3)
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u)));
                    ctx->SetS32(3, unchecked((int)5111808));
                    ctx->SetS32(5, ctx->GetS32(4) + -8168);
                    ctx->SetS32(6, ctx->GetS32(3) + -8296);
                    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u)));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u)));
                    ctx->SetS32(7, unchecked((int)(103)));
                    var _funcAddr5 = ctx->GetU32(3);
                    ctx->SetU64(31, 3648368ul);
                    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_funcAddr5, ctx, ram);
                }
                // Register 5 is reset to the pass index because the calls above overwrote it. The
                // replacement is then stored at object+12.
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(17));
            }
            // sub_0037F698 receives the sub_0037F0D8 result, the pass index before the increment,
            // and the word from object+12, whether it was already there or just built. The walk
            // stops when i reaches n.
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(31, 3648392ul);
            ctx->SetS32(19, ctx->GetS32(19) + 1);
            sub_0037F698(ctx, ram);
            ctx->SetU64(2, (ctx->GetS64(19) < ctx->GetS64(21) ? 1u : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
        }
    }
    // The top entry's +36 address is called, with its offset taken from +32. A zero result skips
    // the following block.
    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u)));
    ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u)));
    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
    var _funcAddr2 = ctx->GetU32(2);
    ctx->SetU64(31, 3648424ul);
    ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(_funcAddr2, ctx, ram);
    bool _branchCond4 = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetS32(5, unchecked((int)5111808));
    if (!_branchCond4)
    {
        // The frame slot at sp+16 is passed as an address to sub_003B5168 and then to
        // sub_003A26B0. sub_003A26B0 also receives a second result from the top entry's +36 call
        // and the sub_0037F0D8 result.
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 3648444ul);
        ctx->SetS32(5, ctx->GetS32(5) + -2672);
        sub_003B5168(ctx, ram);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u)));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u)));
        var _funcAddr3 = ctx->GetU32(2);
        ctx->SetU64(31, 3648464ul);
        ctx->SetS32(4, ctx->GetS32(22) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_funcAddr3, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        ctx->SetU64(31, 3648480ul);
        ctx->SetU64(6, ctx->GetU64(23) + ctx->GetU64(0));
        sub_003A26B0(ctx, ram);
        // The word left at sp+16 is treated as the address of a 16-bit value. It is lowered with
        // the same zero test and sub_003AD7F8 call as the entry value.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u)));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        bool _branchCond5 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!_branchCond5)
        {
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, unchecked((int)5439488));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)));
            ctx->SetU64(31, 3648524ul);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
    }
    // This is the same removal as on the short path, using n + 2 from register 30. Registers 17
    // and 18 serve as bases here because register 30 is holding the count.
    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
    ctx->SetU64(2, (ctx->GetS64(2) < ctx->GetS64(30) ? 1u : 0));
    _branchCond = !(ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
    if (!_branchCond)
    {
        ctx->SetU64(2, ctx->GetS64(30) < (long)1 ? 1UL : 0UL);
        _branchCond = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(16, 1);
        if (!_branchCond)
        {
            ctx->SetS32(18, unchecked((int)5111808));
            ctx->SetS32(17, unchecked((int)5111808));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
            while (true)
            {
                ctx->SetS32(5, ctx->GetS32(18) + -6224);
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u)));
                ctx->SetS32(6, ctx->GetS32(17) + -6424);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                ctx->SetS32(7, unchecked((int)(180)));
                ctx->SetS32(2, unchecked((int)ctx->GetU32(2) << 2));
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u)));
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
                var _funcAddr = ctx->GetU32(8);
                ctx->SetU64(31, 3648616ul);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(_funcAddr, ctx, ram);
                ctx->SetU64(2, (ctx->GetS64(30) < ctx->GetS64(16) ? 1u : 0));
                _branchCond = !(ctx->GetU64(2) == ctx->GetU64(0));
                if (_branchCond)
                {
                    break;
                }
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
            }
        }
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))));
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(30));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(2));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
    }
    // Lowers the entry value, just as the short path does before returning.
    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
    ctx->SetS32(2, ctx->GetS32(2) + -1);
    ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
    _branchCond = !(ctx->GetU64(3) == ctx->GetU64(0));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
    if (!_branchCond)
    {
        ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetS32(2, unchecked((int)5439488));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)));
        ctx->SetU64(31, 3648684ul);
        ctx->SetS32(6, ctx->GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
    }
    // Restores registers from the frame, adds back the 192 bytes, and returns through the
    // dispatcher as the short path does.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
    ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
    ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
    ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
    ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetS32(29, ctx->GetS32(29) + 192);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
