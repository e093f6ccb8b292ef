/*
 * Routines that operate on a CPU register context and an emulated RAM buffer, with numbered
 * registers standing in for machine registers. In each routine, register 29 acts as the stack
 * pointer: it is lowered on entry and restored on exit. Register 31 holds the return address
 * handed to RuntimeDispatcher.OnReturn, and register 2 carries the result back. Adding register 0
 * to a value serves as a plain register copy. Every routine first asks
 * RuntimeDispatcher.CheckEntry whether to run at all and returns at once if it reports true.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Makes two indirect calls through pointers found in memory, then chooses between sub_001DF350
    /// and sub_001DF9F8 based on whether the second call returned zero.
    /// </summary>
    public static unsafe void sub_001E60E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1_990_880u, ctx, ram)) { return; }
        // Reserves a 176-byte frame; registers 16–22 are saved as 128-bit values at offsets 64–160
        // and register 31 at 48, and all are restored in the same slots before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        // The constant built here in two steps (high part, then +28168) is stored as the first
        // word of a small record at sp+16.
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(19));
        ctx->SetS32(2, ctx->GetS32(2) + 28168);
        // Incoming registers 4 and 6 are spilled to sp+0 and sp+4; the record at sp+16 then gets
        // that stack address at +4 and register 6 again at +8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        ctx->SetS32(19, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(6));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(20));
        ctx->SetS32(18, (int)(ctx->GetU32(7) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(21));
        // Registers 20 and 22 keep copies of arguments 5 and 8 because these must survive both
        // indirect calls.
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(22));
        ctx->SetS32(18, ctx->GetS32(18) >> 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(17));
        ctx->SetS32(21, ctx->GetS32(29) + 32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(29));
        // Re-reads the word just stored at sp+16 and uses it as a table address: the signed
        // halfword at +24 is added to the record address (sp+16) to form argument 4, and the word
        // at +28 is the call target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        // Register 16 is loaded from the word at arg5+12; the signed halfword at +128 of that
        // block is added to arg5 for the second call's first argument, and the word at +132 is the
        // second target.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 128u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        ctx->SetS32(16, ctx->GetS32(16) + 128);
        ctx->SetS32(17, ctx->GetS32(20) + ctx->GetS32(17));
        var t1_1 = ctx->GetU32(2);
        // The return address is set before each indirect call so the callee resumes just past it.
        ctx->SetU64(31, 1_991_004ul);
        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t1_1, ctx, ram);
        // Register 7 is built from 1966080 and -2976 in two steps and becomes the second call's
        // fourth argument, alongside the first call's result (reg 5) and the sign-extended
        // halfword (reg 6).
        ctx->SetS32(7, 1966080);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        var t1_2 = ctx->GetU32(3);
        ctx->SetU64(31, 1_991_032ul);
        ctx->SetS32(7, ctx->GetS32(7) + -2976);
        RuntimeDispatcher.CallIndirect(t1_2, ctx, ram);
        {
            // The test uses the second call's result before register 6 is overwritten with that
            // same result.
            var b1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            {
                if (!b1)
                {
                    // On a nonzero result, sub_001DF350 receives sp+32, the record at sp+16, the
                    // result and the saved argument 8; register 2 is then forced to 0.
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 1_991_056ul);
                    ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
                    sub_001DF350(ctx, ram);
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    // On a zero result, only argument 5 is passed on, and register 2 keeps
                    // whatever sub_001DF9F8 returns.
                    ctx->SetU64(31, 1_991_072ul);
                    ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                    sub_001DF9F8(ctx, ram);
                }
            }
        }
        // After the saved registers are reloaded, a second constant (4915200+30712) replaces the
        // record's first word at sp+16, and then the frame is released.
        ctx->SetS32(3, 4915200);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetS32(3, ctx->GetS32(3) + 30712);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(3));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Packs arguments 4 and 6 into a two-word block on its own stack and passes that block's
    /// address in register 4 to sub_001D6938. Register 5 is passed through unchanged, and register
    /// 7 is sign-extended from its low halfword first; the callee's register 2 is returned as is.
    /// </summary>
    public static unsafe void sub_001E61D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1_991_128u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        ctx->SetS32(7, (int)(ctx->GetU32(7) << 16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetS32(7, ctx->GetS32(7) >> 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
        ctx->SetU64(31, 1_991_164ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001D6938(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Binary search over 8-byte entries from register 4 (first) up to register 5 (end, exclusive),
    /// matching register 6 against each entry's first word. Register 2 returns the matching entry's
    /// address, or 0. Entries must be in ascending order as signed words.
    /// </summary>
    public static unsafe void sub_001E6208(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1_991_176u, ctx, ram)) { return; }
        while (true)
        {
            ctx->SetS32(7, ctx->GetS32(5) - ctx->GetS32(4));
            // The entry count is the byte distance shifted right 3. For example, 0x1000 to 0x1028
            // is 40 bytes, which gives 5 entries.
            ctx->SetS32(3, ctx->GetS32(7) >> 3);
            var b1 = ctx->GetS64(3) > 0L;
            ctx->SetS32(2, 1);
            {
                // An empty or negative range returns 0.
                if (!b1)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                // With exactly one entry left, that entry is compared directly (XOR is zero on
                // equality); otherwise, register 2 takes the distance's sign bit so that halving
                // rounds toward zero.
                if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                {
                    ctx->SetS32(2, (int)(ctx->GetU32(7) >> 31));
                }
                else
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(6));
                    {
                        if (ctx->GetU64(3) == 0ul)
                        {
                            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                        }
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                }
                // Middle entry = first + ((count + sign) >> 1) * 8. With 5 entries starting at
                // 0x1000, the middle is 0x1010.
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 3));
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                // A zero difference breaks the loop with register 2 still holding the middle
                // entry's address, which is the result.
                ctx->SetS32(3, ctx->GetS32(6) - ctx->GetS32(3));
                {
                    var b2 = ctx->GetU64(3) == ctx->GetU64(0);
                    {
                        if (b2)
                            break;
                    }
                    {
                        // If the key is smaller, the end shrinks to the middle entry. Otherwise
                        // the search starts again just past it, for example 0x1018 with 2 entries
                        // left.
                        if (!(ctx->GetS64(3) > 0L))
                        {
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(4, ctx->GetS32(2) + 8);
                        }
                    }
                }
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same search as sub_001E6208, but over 36-byte entries whose key is the signed halfword at
    /// offset 20. Register 8 holds the moving lower bound, because register 4 is reused as the
    /// multiplier 36.
    /// </summary>
    public static unsafe void sub_001E6278(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1_991_288u, ctx, ram)) { return; }
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        while (true)
        {
            ctx->SetS32(2, 954400768);
            ctx->SetS32(3, ctx->GetS32(5) - ctx->GetS32(8));
            ctx->SetU64(2, ctx->GetU64(2) | 36409ul);
            {
                var t0 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)t0;
                ctx->HI = (ulong)(int)(t0 >> 32);
                ctx->SetS32(3, (int)t0);
            }
            ctx->SetS32(7, ctx->GetS32(3) >> 2);
            var b1 = ctx->GetS64(7) > 0L;
            ctx->SetS32(2, 1);
            {
                if (!b1)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                if (!(ctx->GetU64(7) == ctx->GetU64(2)))
                {
                    ctx->SetS32(2, (int)(ctx->GetU32(3) >> 31));
                }
                else
                {
                    // The halfword is sign-extended, so register 6 must hold the key in the same
                    // sign-extended form for the XOR test to be zero on a match.
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 20u));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(6));
                    {
                        if (ctx->GetU64(3) == 0ul)
                        {
                            ctx->SetU64(2, ctx->GetU64(8) + ctx->GetU64(0));
                        }
                        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                        return;
                    }
                }
                // Middle entry = lower + ((count + sign) >> 1) * 36. With 5 entries, the middle is
                // lower+72 and its key is read from lower+92.
                ctx->SetS32(4, 36);
                ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
                ctx->SetS32(2, ctx->GetS32(2) >> 1);
                {
                    var t0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(4);
                    ctx->LO = (ulong)(int)t0;
                    ctx->HI = (ulong)(int)(t0 >> 32);
                    ctx->SetS32(3, (int)t0);
                }
                ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(8));
                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 20u));
                ctx->SetS32(7, ctx->GetS32(6) - ctx->GetS32(3));
                {
                    var b2 = ctx->GetU64(7) == ctx->GetU64(0);
                    {
                        if (b2)
                            break;
                    }
                    {
                        if (!(ctx->GetS64(7) > 0L))
                        {
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        }
                        else
                        {
                            // A larger key moves the lower bound one 36-byte entry past the middle
                            // entry.
                            ctx->SetS32(8, ctx->GetS32(2) + 36);
                        }
                    }
                }
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_001D8100 with arguments 1 and 65535, saving and restoring only register 31 around
    /// the call; register 2 passes through unchanged.
    /// </summary>
    public static unsafe void sub_001E62F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1_991_416u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(4, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 1_991_436ul);
        ctx->SetU64(5, ctx->GetU64(0) | 65535ul);
        sub_001D8100(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Identical to sub_001E62F8, except that the first argument is 0 instead of 1.
    /// </summary>
    public static unsafe void sub_001E6318(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1_991_448u, ctx, ram)) { return; }
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(31, 1_991_468ul);
        ctx->SetU64(5, ctx->GetU64(0) | 65535ul);
        sub_001D8100(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
