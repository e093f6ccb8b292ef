/*
 * Three routines that work on a structure whose address arrives in register 4, reading and writing
 * CPU registers through the CpuContext and memory through Ps2Memory. sub_002C3E80 and sub_002C3FC0
 * fill four slots at offsets 180, 188, 192 and 196. For the first three slots they call
 * sub_0034A9E8 with a pair of fixed addresses, then pass each result with the slot address to
 * sub_00261738. Both then reset a block at offset 136 and hand it to sub_002BB5B8; they differ
 * only in how the first slot's second address is chosen, which sub_002C3E80 bases on the words at
 * offsets 288 and 292. sub_002C40B8 clears those two words and hands each to sub_0034F260, records
 * a flag at offset 296, and runs a chain of checks that decides the value left in register 2. Each
 * routine first lets RuntimeDispatcher.CheckEntry take over, uses register 29 as a stack pointer
 * for a frame holding registers 16–18 and 31, and ends by restoring them and calling
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Expects the structure address in register 4 and copies it into register 17, which is read
    /// again after every call, so the routine depends on callees keeping registers 16–18 intact, as
    /// its own frame save does for its caller.
    /// </summary>
    public static void sub_002C3E80(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the dispatcher has handled this address, and the whole
        // body, including the frame setup, is skipped.
        if (RuntimeDispatcher.CheckEntry(0x002C3E80u, ctx, ram)) return;
        // Opens a 64-byte frame: registers 18, 17 and 16 go at offsets 16, 32 and 48 as 128-bit
        // values and register 31 at offset 0, matching the reads made before the return.
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        // Adding register 0, which is used throughout as zero, makes this a plain copy; register 4
        // is then free for call arguments.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The -640 branch runs only when both the word at offset 292 and the word at offset 288
        // are nonzero; if the word at 292 is zero, 288 is never read and the -608 branch runs.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 292u));
        bool _t0 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 16 holds the base 5308416 only until the first call; 5308416 + 19760 = 5328176
        // is the address passed in register 4 to each sub_0034A9E8 call.
        ctx->SetS32(16, 5308416);
        bool _tAlt = !_t0;
        if (_tAlt)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 288u));
            _tAlt = !(ctx->GetU64(2) == ctx->GetU64(0));
        }
        if (_tAlt)
        {
            // Second address for the case with both words set: 5046272 - 640 = 5045632 in register
            // 5.
            ctx->SetS32(5, 5046272);
            ctx->SetS32(5, (ctx->GetS32(5) + -640));
            // Register 31 is overwritten before each call, as a jump-and-link would, which is why
            // its entry value was saved in the frame.
            ctx->SetU64(31, 2899648u);
            ctx->SetS32(4, (ctx->GetS32(16) + 19760));
            sub_0034A9E8(ctx, ram);
            // Register 18 takes the base 5308416 here and gets 19760 added after sub_00261738, so
            // both branches leave 5328176 in register 18 for the later sub_0034A9E8 calls.
            ctx->SetU64(18, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(16, (ctx->GetS32(17) + 180));
            // A zero result in register 2 leaves register 5 at zero; otherwise register 5 gets the
            // word the result points at, so a zero result is never read through.
            bool _t1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!_t1)
            {
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
            }
            ctx->SetU64(31, 2899676u);
            // Register 4 gets the slot at offset 180 and register 5 the word chosen above for
            // sub_00261738.
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00261738(ctx, ram);
            ctx->SetS32(18, (ctx->GetS32(18) + 19760));
        }
        else
        {
            // Second address used when either word is zero: 5046272 - 608 = 5045664; the rest of
            // this branch matches the one above.
            ctx->SetS32(5, 5046272);
            ctx->SetS32(5, (ctx->GetS32(5) + -608));
            ctx->SetU64(31, 2899700u);
            ctx->SetS32(4, (ctx->GetS32(16) + 19760));
            sub_0034A9E8(ctx, ram);
            ctx->SetU64(18, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(16, (ctx->GetS32(17) + 180));
            {
                bool _t2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!_t2)
                {
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                }
            }
            ctx->SetU64(31, 2899728u);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00261738(ctx, ram);
            ctx->SetS32(18, (ctx->GetS32(18) + 19760));
        }
        // Second slot, offset 188, with 5046272 - 584 = 5045688 and the same checked read of the
        // result.
        ctx->SetS32(5, 5046272);
        ctx->SetS32(5, (ctx->GetS32(5) + -584));
        ctx->SetU64(31, 2899748u);
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_0034A9E8(ctx, ram);
        ctx->SetS32(16, (ctx->GetS32(17) + 188));
        {
            bool _t3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!_t3)
            {
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
            }
        }
        ctx->SetU64(31, 2899772u);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        // Third slot, offset 192, with 5046272 - 576 = 5045696; register 16 is set before the
        // call, so it already holds the slot address when register 4 is loaded afterwards.
        ctx->SetS32(16, (ctx->GetS32(17) + 192));
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 2899792u);
        ctx->SetS32(5, (ctx->GetS32(5) + -576));
        sub_0034A9E8(ctx, ram);
        {
            bool _t4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!_t4)
            {
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
            }
        }
        ctx->SetU64(31, 2899812u);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        // Fourth slot, offset 196, gets 5046272 - 1896 = 5044376 directly, with no sub_0034A9E8
        // call or zero check.
        ctx->SetS32(5, 5046272);
        ctx->SetS32(4, (ctx->GetS32(17) + 196));
        ctx->SetU64(31, 2899828u);
        ctx->SetS32(5, (ctx->GetS32(5) + -1896));
        sub_00261738(ctx, ram);
        // Resets the block at offset 136: words at 148, 152, 156 and 164 become zero, 136 becomes
        // 2, 140 and 168 become 1 and 144 becomes 3; register 4 then carries the block address to
        // sub_002BB5B8.
        ctx->SetS32(3, 1);
        ctx->SetS32(2, 2);
        ctx->SetS32(5, 3);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 164u, ctx->GetU32(0));
        ctx->SetS32(4, (ctx->GetS32(17) + 136));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 136u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 144u, ctx->GetU32(5));
        ctx->SetU64(31, 2899880u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168u, ctx->GetU32(3));
        sub_002BB5B8(ctx, ram);
        // Restores registers 16–18 and 31 from the frame and releases its 64 bytes; OnReturn
        // receives the restored register 31 value.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Same slot filling and block reset as sub_002C3E80, but the first slot's second address is
    /// always 5046272 - 512 = 5045760 and the words at 288 and 292 are not read; here register 16
    /// holds the structure and register 17 the current slot.
    /// </summary>
    public static void sub_002C3FC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C3FC0u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        ctx->SetS32(5, 5046272);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(18));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        // Register 18 holds 5308416 + 19760 = 5328176 for all three sub_0034A9E8 calls and is set
        // once, before any call.
        ctx->SetS32(18, (ctx->GetS32(2) + 19760));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
        ctx->SetS32(5, (ctx->GetS32(5) + -512));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 2899956u);
        // Register 17 gets slot offset 180 before the call and is read after it as the argument
        // for sub_00261738.
        ctx->SetS32(17, (ctx->GetS32(16) + 180));
        sub_0034A9E8(ctx, ram);
        {
            // Register 5 stays zero when sub_0034A9E8 leaves zero in register 2; otherwise it
            // takes the word at that address.
            bool _t5 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!_t5)
            {
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
            }
        }
        ctx->SetU64(31, 2899976u);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        // Slot 188 pairs with -584 and slot 192 with -576, the same pairs sub_002C3E80 uses.
        ctx->SetS32(17, (ctx->GetS32(16) + 188));
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 2899996u);
        ctx->SetS32(5, (ctx->GetS32(5) + -584));
        sub_0034A9E8(ctx, ram);
        {
            bool _t6 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!_t6)
            {
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
            }
        }
        ctx->SetU64(31, 2900016u);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        ctx->SetS32(17, (ctx->GetS32(16) + 192));
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetU64(31, 2900036u);
        ctx->SetS32(5, (ctx->GetS32(5) + -576));
        sub_0034A9E8(ctx, ram);
        {
            bool _t7 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!_t7)
            {
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                }
            }
        }
        ctx->SetU64(31, 2900056u);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00261738(ctx, ram);
        ctx->SetS32(5, 5046272);
        // Slot 196 gets the fixed value 5044376, with no sub_0034A9E8 call.
        ctx->SetS32(4, (ctx->GetS32(16) + 196));
        ctx->SetU64(31, 2900072u);
        ctx->SetS32(5, (ctx->GetS32(5) + -1896));
        sub_00261738(ctx, ram);
        // Same block values as in sub_002C3E80, written through register 16.
        ctx->SetS32(3, 1);
        ctx->SetS32(2, 2);
        ctx->SetS32(5, 3);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(0));
        ctx->SetS32(4, (ctx->GetS32(16) + 136));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(5));
        ctx->SetU64(31, 2900124u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetU32(3));
        sub_002BB5B8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Leaves its result in register 2: 1 on every early exit, or 1 or 0 from the flag at offset
    /// 296 when the checks reach the final read.
    /// </summary>
    public static void sub_002C40B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C40B8u, ctx, ram)) return;
        // 96-byte frame: saved registers at offsets 48 to 80 and register 31 at 32; offsets 0 and
        // 4 hold a two-word record and offsets 16, 20 and 24 hold result words for the later
        // calls.
        ctx->SetS32(29, (ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(16));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(18));
        // The word at 288 is cleared and its address passed with index 0 to sub_0034F260, then 292
        // likewise with index 1; both words are read back after these calls.
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetU64(31));
        ctx->SetS32(5, (ctx->GetS32(16) + 288));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 288u, ctx->GetU32(0));
        ctx->SetU64(31, 2900196u);
        // Register 18 starts at zero, so the flag stored at 296 is zero whenever sub_003DA158
        // leaves zero in register 2.
        ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_0034F260(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 292u, ctx->GetU32(0));
        ctx->SetS32(4, 1);
        ctx->SetU64(31, 2900212u);
        ctx->SetS32(5, (ctx->GetS32(16) + 292));
        sub_0034F260(ctx, ram);
        // Both sub_003DA158 and sub_003DA180 get 5439488 + 4528 = 5444016 in register 4, kept in
        // register 17 across the first call.
        ctx->SetS32(3, 5439488);
        ctx->SetS32(17, (ctx->GetS32(3) + 4528));
        ctx->SetU64(31, 2900228u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DA158(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 288u));
        }
        else
        {
            ctx->SetU64(31, 2900244u);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003DA180(ctx, ram);
            // The flag is 1 when sub_003DA180 leaves a nonzero value in register 2 and 0
            // otherwise, since the unsigned test 0 < x holds for any nonzero x.
            ctx->SetU64(18, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 288u));
        }
        // Register 4 decides whether the check chain runs: it stays 1 unless both words at 288 and
        // 292 are zero, when it takes the flag; 288 = 0, 292 = 0 and flag = 0 give 0, and the
        // routine returns 1 at once.
        ctx->SetS32(4, 1);
        {
            bool _t8 = !(ctx->GetU64(5) == ctx->GetU64(0));
            // The flag is written to offset 296 before the branch, so it is recorded on every
            // path.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 296u, ctx->GetU32(18));
            if (!_t8)
            {
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 292u));
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    if ((ctx->GetU64(18) != 0))
                    {
                        ctx->SetU64(2, ctx->GetU64(4));
                    }
                    if ((ctx->GetU64(3) == 0))
                    {
                        ctx->SetU64(4, ctx->GetU64(2));
                    }
                }
            }
        }
        {
            bool _t9 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            if (!_t9)
            {
                {
                    ctx->SetS32(2, 1);
                    // Seeds the result words: offset 16 with 1 and offsets 20 and 24 with zero, so
                    // a skipped first pass leaves these values for the second.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
                    {
                        // The first pass, with index 0, runs only when the word at 288 is nonzero;
                        // _tDone set true ends the routine with 1 in register 2.
                        bool _t10 = ctx->GetU64(5) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
                        bool _tDone = false;
                        if (!_t10)
                        {
                            {
                                // 5046272 - 696 = 5045576 goes to sub_0027BD98 with register 5 at
                                // zero here and at 1 in the second pass.
                                ctx->SetS32(4, 5046272);
                                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                                ctx->SetU64(31, 2900324u);
                                ctx->SetS32(4, (ctx->GetS32(4) + -696));
                                sub_0027BD98(ctx, ram);
                                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                                ctx->SetU64(31, 2900336u);
                                ctx->SetS32(5, (ctx->GetS32(29) + 16));
                                sub_0034F2A8(ctx, ram);
                                // A zero word at offset 16 after sub_0034F2A8 ends the chain with
                                // 1.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                bool _tZero = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(2, 1);
                                _tDone = _tZero;
                                if (!_tDone)
                                {
                                    // Builds the record {0, 333} at the stack pointer and passes
                                    // it in register 4, with offset 20 as the result word for
                                    // sub_0034F340; a nonzero result there ends the chain with 1.
                                    ctx->SetS32(2, 333);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
                                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                                    ctx->SetU64(31, 2900372u);
                                    ctx->SetS32(5, (ctx->GetS32(29) + 20));
                                    sub_0034F340(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                                    bool _t11 = !(ctx->GetU64(3) == ctx->GetU64(0));
                                    ctx->SetS32(2, 1);
                                    _tDone = _t11;
                                    if (!_tDone)
                                    {
                                        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                                        ctx->SetS32(5, (ctx->GetS32(29) + 24));
                                        ctx->SetU64(31, 2900400u);
                                        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                                        sub_0034F430(ctx, ram);
                                        // After sub_0034F430, a nonzero word at offset 24 ends the
                                        // chain with 1; zero lets the second pass run.
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                                        bool _t12 = !(ctx->GetU64(3) == ctx->GetU64(0));
                                        ctx->SetS32(2, 1);
                                        _tDone = _t12;
                                    }
                                }
                            }
                        }
                        if (!_tDone)
                        {
                            // The second pass uses index 1 and runs only when the word at 292 is
                            // nonzero; if it is zero, _tRead stays true and the routine returns
                            // the flag.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 292u));
                            bool _t13 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(4, 5046272);
                            bool _tRead = true;
                            if (!_t13)
                            {
                                ctx->SetS32(5, 1);
                                ctx->SetU64(31, 2900436u);
                                ctx->SetS32(4, (ctx->GetS32(4) + -696));
                                sub_0027BD98(ctx, ram);
                                ctx->SetS32(4, 1);
                                ctx->SetU64(31, 2900448u);
                                ctx->SetS32(5, (ctx->GetS32(29) + 16));
                                sub_0034F2A8(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                                // Second pass outcomes: zero at offset 16 or nonzero at offset 20
                                // return 1; otherwise zero at offset 24 returns the flag and
                                // nonzero returns 1, the opposite of the first pass's test on
                                // offset 24.
                                bool _tNone = ctx->GetU64(3) == ctx->GetU64(0);
                                ctx->SetS32(3, 333);
                                _tRead = false;
                                if (!_tNone)
                                {
                                    ctx->SetS32(2, 1);
                                    // The record becomes {1, 333}; register 2 was set to 1 just
                                    // before, and that is the value written at offset 0.
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(3));
                                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                                    ctx->SetU64(31, 2900484u);
                                    ctx->SetS32(5, (ctx->GetS32(29) + 20));
                                    sub_0034F340(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                                    bool _t14 = !(ctx->GetU64(3) == ctx->GetU64(0));
                                    ctx->SetS32(2, 1);
                                    if (!_t14)
                                    {
                                        ctx->SetS32(4, 1);
                                        ctx->SetS32(5, (ctx->GetS32(29) + 24));
                                        ctx->SetU64(31, 2900512u);
                                        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                                        sub_0034F430(ctx, ram);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                                        _tRead = ctx->GetU64(3) == ctx->GetU64(0);
                                    }
                                }
                                if (!_tRead)
                                {
                                    ctx->SetS32(2, 1);
                                }
                            }
                            if (_tRead)
                            {
                                // Reduces the stored flag to 1 or 0 in register 2 with the same
                                // unsigned comparison used to form it.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 296u));
                                ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                            }
                        }
                    }
                }
            }
        }
        // Restores registers and frees the 96 bytes; register 2 is not touched here, so it carries
        // the value chosen above.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, (ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
