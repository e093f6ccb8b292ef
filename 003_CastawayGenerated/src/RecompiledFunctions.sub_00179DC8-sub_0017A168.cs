/*
 * Implements routines that work on an emulated MIPS register file in CpuContext and a flat guest
 * RAM buffer. Each takes arguments in registers 4 to 7 (and FPU register 12), keeps its frame on
 * the stack addressed by register 29, and ends through RuntimeDispatcher.OnReturn with the address
 * in register 31. Every routine first calls RuntimeDispatcher.CheckEntry with its own guest
 * address and returns at once when that reports true. Apart from sub_00179F80, which continues
 * directly into sub_00179F88, routines that call other routines save register 31 in their frame,
 * load it with an address inside themselves, and reload it afterward. sub_00179F88 and
 * sub_0017A088 share the words at offsets 336 and 340 of the object in register 4. The first
 * raises +340 to at least 10 and sets +336 to 1 before calling sub_002BBCB0, while the second
 * clears both before calling sub_002BBCD8.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls sub_00159B48 with the word at 0x491FE4 (0x490000 + 8164) as the first argument and the
    /// caller's register 4 as the second (register 5). When that returns nonzero in register 2, it
    /// calls sub_001510C8 with that result and the constant 0x13187659, which is 320339968
    /// (0x13180000) OR'd with 30297 (0x7659).
    /// </summary>
    public static unsafe void sub_00179DC8(CpuContext* ctx, byte* ram)
    {
        // A true result skips the whole body, including the stack adjustment, so no frame is
        // opened.
        if (RuntimeDispatcher.CheckEntry(0x179dc8, ctx, ram)) return;
        // Adding register 0, which reads as zero, is a plain copy; register 4 must be copied to
        // register 5 before it is overwritten below.
        ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, 4784128);
        // Opens a 16-byte frame; only its first 8 bytes are used, for the saved register 31.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8164)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // 1547748 is 0x179DE4, 0x1C past this routine's entry, set as the link value for the call.
        ctx->SetU64(31, 1547748UL);
        sub_00159B48(ctx, ram);
        // Register 2 is tested straight after the call, so the branch depends only on
        // sub_00159B48's result; a zero result skips the second call.
        bool c1 = ctx->GetU64(2) == (ctx->GetU64(0));
        // The copy is made before the test so both paths agree, though only the nonzero path uses
        // register 4 afterward.
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        if (!c1)
        {
            ctx->SetS32(5, 320339968);
            ctx->SetU64(31, 1547768UL);
            ctx->SetU64(5, (ctx->GetU64(5) | 30297UL));
            sub_001510C8(ctx, ram);
        }
        // Register 31 was overwritten for the calls, so it is reloaded from the frame before the
        // frame is closed and control returns.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses the same setup as sub_00179DC8 but makes a single call. sub_00159ED0 receives the word
    /// at 0x491FE4 and the caller's register 4, and whatever it leaves in register 2 is passed back
    /// unchanged.
    /// </summary>
    public static unsafe void sub_00179E08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x179e08, ctx, ram)) return;
        ctx->SetU64(5, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, 4784128);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8164)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1547812UL);
        sub_00159ED0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf routine with no frame. It copies data from the record at register 4 to the one at
    /// register 5 only when the floats at source offsets 8 and 12 are both not less than 0.0; with
    /// 3.0 and -1.0, nothing is written. 1547824 is this routine's address 0x179E30 written in
    /// decimal.
    /// </summary>
    public static unsafe void sub_00179E30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1547824, ctx, ram)) return;
        // All-zero bits from register 0 give +0.0f as the comparison bound in FPU register 2.
        ctx->SetFpuBits(2, ctx->GetU32(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 8)));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[2]);
        if (!ctx->Cop1Condition)
        {
            // The second float is only read and tested once the first has passed.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 12)));
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
            if (!ctx->Cop1Condition)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 12)));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(5) + 4), ctx->GetFpuBits(0));
                // The left/right load pair gathers the eight bytes at source offsets 80 to 87 into
                // register 2 without needing 8-byte alignment, and the store pair writes them to
                // destination offsets 8 to 15; register 2 is overwritten as a side effect.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(4) + 87));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(4) + 80));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(5) + 15));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(5) + 8));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Treats the word at register 4 as an index into the array of 32-bit pointers at register 5.
    /// The selected element receives the index at +44 and the address register 4 + 8 at +20, and is
    /// then passed with the word at 0x514EA8 to sub_00347AB0. For example, index 3 with the array
    /// at A selects the pointer stored at A + 12.
    /// </summary>
    public static unsafe void sub_00179E80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x179e80, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(7, (ctx->GetS32(4) + 8));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(8, 5308416);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))));
        // Shifting left by 2 scales the index to a byte offset for 4-byte entries.
        ctx->SetS32(2, (int)(ctx->GetU32(6) << 2));
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 44), ctx->GetU32(6));
        // The index is read again from memory after each store rather than reused, so a store that
        // changed the word at register 4 would affect the later lookups.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 20), ctx->GetU32(7));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4))));
        // 0x510000 + 20136 = 0x514EA8; this word becomes the first argument and the element the
        // second (register 5).
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 20136)));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
        ctx->SetU64(31, 1547984UL);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5))));
        sub_00347AB0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0034ABB0 on the block at 0x514D30, then, if the word at 0x50A6B0 is nonzero, calls
    /// sub_0034E5E0 with it. Each further step ends the routine when its check fails. The first
    /// result must be nonzero, and sub_002535B0 on it must return nonzero. The signed halfword at
    /// the address returned by sub_00215868 (given result + 132 and 34) must be zero. The word at
    /// +688 of the pointer at 0x514F00 must not be 8. Only then is sub_0033AE28 called with the
    /// 0x50A6B0 word and the word at 0x491FE8.
    /// </summary>
    public static unsafe void sub_00179EE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x179ee0, ctx, ram)) return;
        // 64-byte frame: register 31 at +0, and registers 18, 17 and 16 saved as full 128-bit
        // values at +16, +32 and +48, restored at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetS32(18, ctx->GetS32(2) + 19760);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1548044UL);
        // Adding 4294944432u to a 32-bit address wraps around, which amounts to subtracting 22864,
        // so 0x510000 - 0x5950 = 0x50A6B0. The load comes after the link setup but before the
        // call.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294944432u)));
        sub_0034ABB0(ctx, ram);
        // These tests rely on register 17 (loaded before the call) and register 16 (set from
        // sub_0034ABB0's result here) keeping their values across the following calls.
        bool c2 = ctx->GetU64(17) == (ctx->GetU64(0));
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        if (!c2)
        {
            ctx->SetU64(31, 1548060UL);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0034E5E0(ctx, ram);
            bool c3 = ctx->GetU64(16) == (ctx->GetU64(0));
            if (!c3)
            {
                ctx->SetU64(31, 1548076UL);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_002535B0(ctx, ram);
                bool c4 = ctx->GetU64(2) == (ctx->GetU64(0));
                // The argument for sub_00215868 is computed before the branch but only used when
                // sub_002535B0 returned nonzero.
                ctx->SetS32(4, (ctx->GetS32(16) + 132));
                if (!c4)
                {
                    ctx->SetU64(31, 1548092UL);
                    ctx->SetS32(5, 34);
                    sub_00215868(ctx, ram);
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2))));
                    bool c5 = !(ctx->GetU64(3) == (ctx->GetU64(0)));
                    // Register 16 is restored here on both paths, since nothing after this point
                    // needs the saved result.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                    if (!c5)
                    {
                        // 0x514D30 + 464 = 0x514F00; the word at +688 of the pointer stored there
                        // is tested next.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 464)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 688)));
                        // XOR with 8 gives zero only when the word equals 8, so the value 8 skips
                        // the call and any other value makes it.
                        ctx->SetU64(2, (ctx->GetU64(2) ^ 8UL));
                        bool c6 = ctx->GetU64(2) == (ctx->GetU64(0));
                        // Register 2 is reloaded after the test so the call setup can address
                        // 0x491FE8 (0x490000 + 8168).
                        ctx->SetS32(2, 4784128);
                        if (!c6)
                        {
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, 1548136UL);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8168)));
                            sub_0033AE28(ctx, ram);
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                        }
                    }
                }
                else
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                }
            }
            else
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            }
        }
        else
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        }
        // Shared epilogue: restores registers 17 and 18 and register 31, then releases the 64-byte
        // frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Alternate entry that raises register 29 by 32 and continues directly into sub_00179F88 with
    /// every other register unchanged. That routine issues the OnReturn, so none is issued here.
    /// </summary>
    public static unsafe void sub_00179F80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x179f80, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        sub_00179F88(ctx, ram);
        return;
    }

    /// <summary>
    /// Only selector 18 in register 5 does any work on the object in register 4, which is kept in
    /// register 16. If +340 is below 10, it is raised to 10 and a series of global checks follows.
    /// If all pass, +336 is set to 1 and sub_002BBCB0 is called with the word at 0x514C04.
    /// </summary>
    public static unsafe void sub_00179F88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x179f88, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 336)));
        bool c7 = ctx->GetU64(2) == (ctx->GetU64(0));
        ctx->SetS32(2, 20);
        // This combined test returns early only when +336 is nonzero and register 5 is 20. Every
        // other case falls through to the test for 18, so selector 20 with +336 zero also ends
        // without doing anything.
        if (!c7 && ctx->GetU64(5) == ctx->GetU64(2))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        }
        else
        {
            ctx->SetS32(2, 18);
            bool c9 = ctx->GetU64(5) == (ctx->GetU64(2));
            if (!c9)
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 340)));
                // Signed compare: +340 values of 10 or more (e.g. 12) end the routine. Smaller
                // ones, including negatives such as -1, are raised to 10 before any other check,
                // so that store persists even if a later check exits early.
                ctx->SetU64(2, (ctx->GetS64(2) < (10L) ? (1UL) : (0UL)));
                bool c10 = ctx->GetU64(2) == (ctx->GetU64(0));
                ctx->SetS32(2, 5308416);
                if (!c10)
                {
                    ctx->SetS32(3, 10);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 340), ctx->GetU32(3));
                    // Register 18 keeps 0x510000 so later code can rebuild 0x514D30 after the
                    // call.
                    ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, (ctx->GetS32(2) + 19760));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 464)));
                    bool c11 = ctx->GetU64(4) == (ctx->GetU64(0));
                    // Register 17 acts as a go-ahead flag starting at 1. It is cleared only when
                    // the pointer at 0x514F00 is nonzero, its word at +688 is neither 0 nor 8, and
                    // its word at +684 is zero. A null pointer at 0x514F00 leaves the flag at 1.
                    ctx->SetS32(17, 1);
                    if (!c11)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 688)));
                        bool c12 = ctx->GetU64(2) == (ctx->GetU64(0));
                        // Register 3 ends up 1 only for a nonzero word other than 8: zero leaves
                        // it 0, and 8 resets it to 0.
                        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!c12)
                        {
                            ctx->SetU64(2, (ctx->GetU64(2) ^ 8UL));
                            ctx->SetU64(3, (ctx->GetU64(17) + ctx->GetU64(0)));
                            if (ctx->GetU64(2) == 0)
                            {
                                ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
                            }
                        }
                        bool c13 = !(ctx->GetU64(3) == (ctx->GetU64(0)));
                        if (c13)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 684)));
                            bool c14 = ctx->GetU64(2) == (ctx->GetU64(0));
                            if (c14)
                            {
                                ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                            }
                            else
                            {
                                ctx->SetU64(31, 1548320UL);
                                // Register 4 still holds the 0x514F00 pointer as the argument; the
                                // call's result is not examined, and register 17 is not changed on
                                // this path.
                                sub_0030ED20(ctx, ram);
                            }
                        }
                    }
                    bool c15 = ctx->GetU64(17) == (ctx->GetU64(0));
                    if (c15)
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                    }
                    else
                    {
                        // +336 is read again after the possible call; a nonzero value now ends the
                        // routine.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 336)));
                        bool c16 = ctx->GetU64(2) == (ctx->GetU64(0));
                        if (!c16)
                        {
                            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                        }
                        else
                        {
                            ctx->SetS32(2, (ctx->GetS32(18) + 19760));
                            // 0x514D30 + 372 = 0x514EA4; a zero word there ends the routine.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 372)));
                            bool c17 = ctx->GetU64(3) == (ctx->GetU64(0));
                            ctx->SetS32(2, 5308416);
                            if (!c17)
                            {
                                // 0x510000 + 19376 = 0x514BB0. Its word at +184 (0x514C68) must be
                                // zero and its word at +84 (0x514C04) nonzero for the call to
                                // happen.
                                ctx->SetS32(4, (ctx->GetS32(2) + 19376));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 184)));
                                bool c18 = ctx->GetU64(3) == (ctx->GetU64(0));
                                if (!c18)
                                {
                                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                                }
                                else
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 84)));
                                    bool c19 = ctx->GetU64(2) == (ctx->GetU64(0));
                                    ctx->SetS32(2, 1);
                                    if (!c19)
                                    {
                                        // +336 is set to 1 before the call. While it stays set,
                                        // selector 20 returns at the first test; it remains set
                                        // until sub_0017A088 with selector 18 clears it.
                                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 336), ctx->GetU32(2));
                                        ctx->SetU64(31, 1548396UL);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 84)));
                                        sub_002BBCB0(ctx, ram);
                                    }
                                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                                }
                            }
                            else
                            {
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                            }
                        }
                    }
                }
                else
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
                }
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 5 selects an action on the object at register 4, which is copied to register 6.
    /// Selector 0 clears +48, turns a +192 value of 2 into 1, and makes an indirect call. Selectors
    /// 2, 7, 8, 15 and 16 zero +232, +52, +56, +60 and +64 respectively. Selector 18 clears +340
    /// and +336 and calls sub_002BBCD8 when +336 was set and the word at 0x514C04 is nonzero.
    /// Selector 1 and any other value do nothing.
    /// </summary>
    public static unsafe void sub_0017A088(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x17a088, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        bool c20 = !(ctx->GetU64(5) == (ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Tracks whether register 31 still needs reloading at the end. Paths that have already
        // reloaded it clear the flag, and the sub_002BBCD8 path sets it again because that call
        // overwrites register 31.
        bool reloadRa = true;
        if (!c20)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 192)));
            ctx->SetS32(2, 2);
            bool c21 = !(ctx->GetU64(3) == (ctx->GetU64(2)));
            // +48 is cleared before the +192 test, so it happens whether or not +192 equals 2.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 48), ctx->GetU32(0));
            if (!c21)
            {
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 192), ctx->GetU32(2));
            }
            // The pointer at +104 leads to a table. The signed halfword at +208 is added to the
            // object address to form the callee's register 4, and the word at +212 is the target
            // passed to CallIndirect.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 104)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 208)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 212)));
            uint t0 = (ctx->GetU32(3));
            ctx->SetU64(31, 1548484UL);
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t0, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
            reloadRa = false;
        }
        else
        {
            // Register 2 is loaded with the next constant ahead of each test; for selector 1 no
            // branch writes anything and only the frame is unwound.
            ctx->SetS32(2, 1);
            bool c22 = ctx->GetU64(5) == (ctx->GetU64(2));
            ctx->SetS32(2, 2);
            if (!c22)
            {
                bool c23 = !(ctx->GetU64(5) == (ctx->GetU64(2)));
                ctx->SetS32(2, 7);
                if (!c23)
                {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 232), ctx->GetU32(0));
                }
                else
                {
                    bool c24 = !(ctx->GetU64(5) == (ctx->GetU64(2)));
                    ctx->SetS32(2, 8);
                    if (!c24)
                    {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 52), ctx->GetU32(0));
                    }
                    else
                    {
                        bool c25 = !(ctx->GetU64(5) == (ctx->GetU64(2)));
                        ctx->SetS32(2, 15);
                        if (!c25)
                        {
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 56), ctx->GetU32(0));
                        }
                        else
                        {
                            bool c26 = !(ctx->GetU64(5) == (ctx->GetU64(2)));
                            ctx->SetS32(2, 16);
                            if (!c26)
                            {
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 60), ctx->GetU32(0));
                            }
                            else
                            {
                                bool c27 = !(ctx->GetU64(5) == (ctx->GetU64(2)));
                                ctx->SetS32(2, 18);
                                if (!c27)
                                {
                                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 64), ctx->GetU32(0));
                                }
                                else
                                {
                                    bool c28 = !(ctx->GetU64(5) == (ctx->GetU64(2)));
                                    // Register 31 is reloaded before the last selector test, so
                                    // the selector-18 path and the fall-through need no second
                                    // reload unless the call below runs.
                                    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
                                    reloadRa = false;
                                    if (!c28)
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 336)));
                                        bool c29 = ctx->GetU64(2) == (ctx->GetU64(0));
                                        // 0x510000 + 19376 + 84 = 0x514C04 is checked for nonzero
                                        // and then passed as the argument.
                                        ctx->SetS32(2, 5308416);
                                        if (!c29)
                                        {
                                            ctx->SetS32(2, (ctx->GetS32(2) + 19376));
                                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                                            bool c30 = ctx->GetU64(3) == (ctx->GetU64(0));
                                            if (!c30)
                                            {
                                                // Clearing +340 and +336 before the call undoes what
                                                // sub_00179F88 sets, so a later selector 18 there
                                                // passes its below-10 check again.
                                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 340), ctx->GetU32(0));
                                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 336), ctx->GetU32(0));
                                                ctx->SetU64(31, 1548636UL);
                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84)));
                                                sub_002BBCD8(ctx, ram);
                                                reloadRa = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        if (reloadRa)
        {
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// For selector 7, 8, 15 or 16 in register 5, stores the float bits from FPU register 12 into
    /// the object at register 4 at +52, +56, +60 or +64. These are the same slots sub_0017A088
    /// zeroes, and any other selector stores nothing. 1548648 is this routine's address 0x17A168
    /// written in decimal.
    /// </summary>
    public static unsafe void sub_0017A168(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1548648, ctx, ram)) return;
        // Register 2 is set ahead of each test, so its value on return depends on how far the
        // chain of tests went.
        ctx->SetS32(2, 7);
        bool c31 = !(ctx->GetU64(5) == (ctx->GetU64(2)));
        ctx->SetS32(2, 8);
        if (!c31)
        {
            // The float is stored as its raw 32-bit pattern, with no conversion.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 52), ctx->GetFpuBits(12));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        else
        {
            bool c32 = !(ctx->GetU64(5) == (ctx->GetU64(2)));
            ctx->SetS32(2, 15);
            if (!c32)
            {
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 56), ctx->GetFpuBits(12));
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            }
            else
            {
                bool c33 = !(ctx->GetU64(5) == (ctx->GetU64(2)));
                ctx->SetS32(2, 16);
                if (!c33)
                {
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 60), ctx->GetFpuBits(12));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                }
                else
                {
                    bool c34 = !(ctx->GetU64(5) == (ctx->GetU64(2)));
                    if (!c34)
                    {
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 64), ctx->GetFpuBits(12));
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    }
                    else
                    {
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    }
                }
            }
        }
    }
}
