/*
 * Runs the guest routine at 0x001AFD28 against the emulated CPU state in ctx and the guest memory
 * in ram. It walks a chain of items that starts at the word r6 points to, and for each item that
 * passes a series of checks it fills a 32-byte node and links it into the ring whose head is r7.
 * Before the walk it collects values through table-based indirect calls on the r5 object and
 * through helper calls, and keeps them in r20, r21, r22, r30, f21 and f22 for the loop. The
 * halfword at sp+22 holds a flag word that carries from one item to the next, and r20 holds a
 * stage value (0, 2 or 1) that decides which check runs first. The normal exit restores every
 * saved register and frame before handing control back through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 functions. Each function was translated from MIPS R5900 assembly
/// by Castaway's static recompiler and compiles to efficient native code via RyuJIT.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Address: 0x001AFD28
    /// </summary>
    public static unsafe void sub_001AFD28(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes over this entry it returns true, and the method exits at once
        // without building a frame or touching any saved register.
        if (RuntimeDispatcher.CheckEntry(0x001AFD28, ctx, ram)) return;
        // Opens a 272-byte frame on the guest stack in r29. Every staging slot and saved-register
        // slot used below is an offset into this frame, so sp must not change until the matching
        // +272 at the end.
        ctx->SetS32(29, ctx->GetS32(29) + (-272));
        // Saves the full 128-bit callee-saved registers r16–r23 and r30, the 64-bit r31 and the
        // FPU registers f20–f22. The writes are interleaved with argument moves, but each register
        // is stored before it is first overwritten.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(17));
        // Copies the incoming arguments into callee-saved registers so that they survive the calls
        // below: r16 = r6 (chain start), r17 = r5, r18 = r7 (ring head), r19 = r4 and r22 = r8.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(22));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(30));
        ctx->SetU64(22, ctx->GetU64(8) + ctx->GetU64(0));
        // f22 is saved before it is overwritten with the incoming f12 at the next FPU move. That
        // f12 value is later subtracted from the result of sub_001FF480.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetFpuBits(22));
        // r30 defaults to zero and keeps that value unless the first indirect call below returns
        // nonzero.
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(20));
        ctx->SetFpuBits(22, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(23));
        // The return address in r31 is saved here because each call below overwrites r31 with its
        // own continuation value.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 248u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetFpuBits(20));
        // Indirect call through the table at r17+80. The signed 16-bit value at entry +16 is added
        // to r17 to form the r4 argument, and the word at entry +20 is the target. The same
        // pattern, with other entry offsets, is used for every CallIndirect in this routine.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        uint addr_001AFD28_0 = ctx->GetU32(2);
        // Each store to r31 before a call sets the guest return address, which the callee reports
        // through OnReturn.
        ctx->SetU64(31, 1768848ul);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(addr_001AFD28_0, ctx, ram);
        // A zero result only loads r5 from r19+1424. A nonzero result repeats the same table call
        // and passes its object to sub_00250F58, and the return value of sub_00250F58 becomes r30.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1424u));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            uint addr_001AFD28_1 = ctx->GetU32(2);
            ctx->SetU64(31, 1768876ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(addr_001AFD28_1, ctx, ram);
            // r5 is the signed halfword at +1376 of the object returned by the repeated call. r4
            // is again the word at r19+1424.
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1376u));
            ctx->SetU64(31, 1768888ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1424u));
            sub_00250F58(ctx, ram);
            ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1424u));
        }
        // r20 (the stage) and r21 start at zero. r4 = r17 and r5 = the word at r19+1424 are the
        // arguments to sub_002542B8.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 1768912ul);
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002542B8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // The integer result of sub_002542B8 is kept at sp+68. Inside the loop, a nonzero value
        // there scales the stored float by a second constant.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(2));
        ctx->SetU64(31, 1768928ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00253A98(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
        ctx->SetU64(31, 1768940ul);
        // f0 holds the float result of sub_00253A98, called with r4 = r19 and r5 = r17. It is kept
        // in f21 as a multiplier for the per-item float.
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        // sub_001DA440 is looked up from the word at r17+236. When it finds something, the lookup
        // is repeated, and a table call at offsets 192/196 on the returned object sets r21.
        // Otherwise r21 stays zero.
        sub_001DA440(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        else
        {
            ctx->SetU64(31, 1768956ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
            sub_001DA440(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
            uint addr_001AFD28_2 = ctx->GetU32(5);
            ctx->SetU64(31, 1768976ul);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(addr_001AFD28_2, ctx, ram);
            ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
        // Resets the loop state: the flag halfword at sp+22 is cleared, the current item pointer
        // at sp+32 is set to the first item read from r16, and the word at sp+48 is zeroed. An
        // empty chain, where that first word is zero, skips the loop entirely.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 22u, (ushort)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
        bool bc_0 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(0));
        if (!bc_0)
        {
            // r23 keeps the fixed base 4784128. The loop writes a word at base+9012 around each
            // call to sub_0019F548.
            ctx->SetS32(23, 4784128);
            bool ag_0;
            do
            {
                // Each pass starts by clearing bit value 4 in the flags, since 65531 is 0xFFFB,
                // and then adjusts bit value 8 according to the stage in r20.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 22u));
                ctx->SetS32(3, 1);
                ctx->SetU64(4, ctx->GetU64(2) & 65531ul);
                bool bc_1 = ctx->GetU64(20) == ctx->GetU64(3);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 22u, (ushort)ctx->GetU32(4));
                bool probeFirst = false;
                // Stage 1 sets bit 8. Stage 0 clears bits 4 and 8 together (mask 0xFFF3). Other
                // values below 2 clear only bit 4. Stage 2 selects the probe below, and stages
                // above 2 fall straight through to the main check.
                if (!bc_1)
                {
                    ctx->SetU64(2, ctx->GetS64(20) < 2 ? 1UL : 0UL);
                    bool bc_2 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 2);
                    if (!bc_2)
                    {
                        bool bc_3 = ctx->GetU64(20) == ctx->GetU64(0);
                        ctx->SetU64(2, ctx->GetU64(4) & 65523ul);
                        if (bc_3)
                        {
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 22u, (ushort)ctx->GetU32(2));
                        }
                    }
                    else
                    {
                        probeFirst = ctx->GetU64(20) == ctx->GetU64(2);
                    }
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(4) | 8ul);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 22u, (ushort)ctx->GetU32(2));
                }
                bool bc_4 = false;
                // In stage 2 the item is resolved with sub_0024D5B8, and a table call at offsets
                // 496/500 is made on it. A zero result skips all processing for this item and goes
                // straight to advancing.
                if (probeFirst)
                {
                    ctx->SetU64(31, 1769100ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    sub_0024D5B8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 496u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 500u));
                    uint addr_001AFD28_3 = ctx->GetU32(5);
                    ctx->SetU64(31, 1769120ul);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_001AFD28_3, ctx, ram);
                    bc_4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                }
                // Main check. The item is resolved again and a table call at offsets 312/316 is
                // made. The result goes in r16, and a zero r16 takes the simpler sub_0019F548 call
                // at the else branch.
                if (!bc_4)
                {
                    ctx->SetU64(31, 1769136ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    sub_0024D5B8(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316u));
                    uint addr_001AFD28_4 = ctx->GetU32(5);
                    ctx->SetU64(31, 1769156ul);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(addr_001AFD28_4, ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    bool bc_5 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    bool bc_9 = false;
                    if (!bc_5)
                    {
                        // The stage-0 branch runs only when both r21 is nonzero and r20 is zero.
                        // In every path that reaches the later sub_0019F548 call, r8 ends up as 1
                        // and r2 ends up as the base 4784128.
                        bool bc_6 = ctx->GetU64(21) == ctx->GetU64(0);
                        ctx->SetS32(2, 4784128);
                        bool bc_7 = false;
                        if (!bc_6)
                        {
                            bc_7 = !(ctx->GetU64(20) == ctx->GetU64(0));
                            ctx->SetS32(8, 1);
                            if (!bc_7)
                            {
                                // In stage 0 the 496/500 probe runs first. Only when that probe
                                // returns zero does the code go on to the r19-side call.
                                ctx->SetU64(31, 1769192ul);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                sub_0024D5B8(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 496u));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 500u));
                                uint addr_001AFD28_5 = ctx->GetU32(5);
                                ctx->SetU64(31, 1769212ul);
                                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(addr_001AFD28_5, ctx, ram);
                                bool bc_8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(2, 4784128);
                                if (!bc_8)
                                {
                                    // Builds a table call on r19 through the table at r19+80
                                    // (offsets 80/84). The arguments are r5 = the word at r17+236
                                    // +12, r6 = the signed halfword at r17+192, r7 = r21 and r8 =
                                    // 0.
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 80u));
                                    ctx->SetS32(9, 4784128);
                                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
                                    ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 80u));
                                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                    // The word at base+9036 is incremented and written back before
                                    // the call. The stage moves to 2 first, so any later item runs
                                    // the stage-2 probe.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 9036u));
                                    ctx->SetS32(20, 2);
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 84u));
                                    ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
                                    ctx->SetS32(3, ctx->GetS32(3) + 1);
                                    ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 192u));
                                    uint addr_001AFD28_6 = ctx->GetU32(2);
                                    ctx->SetU64(31, 1769280ul);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(9) + 9036u, ctx->GetU32(3));
                                    RuntimeDispatcher.CallIndirect(addr_001AFD28_6, ctx, ram);
                                    // A zero result sets bc_9, which skips the rest of this item's
                                    // processing. A nonzero result moves the stage to 1 and sets
                                    // flag bit 8 at once.
                                    bc_9 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 22u));
                                    if (!bc_9)
                                    {
                                        ctx->SetS32(20, 1);
                                        ctx->SetU64(2, ctx->GetU64(2) | 8ul);
                                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 22u, (ushort)ctx->GetU32(2));
                                        ctx->SetS32(2, 4784128);
                                    }
                                }
                            }
                        }
                        if (!bc_9)
                        {
                            if (!bc_7)
                            {
                                ctx->SetS32(8, 1);
                            }
                            // r3 is the word at base+8920. It is stored at sp+64, and r9 is set to
                            // that slot's address, so sub_0019F548 receives it by reference. The
                            // other arguments are r4 = r22, r5 = the item, r6 = 1 and r7 = 0.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8920u));
                            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            ctx->SetS32(6, 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(3));
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            // The word at base+9012 holds 1 only for the duration of sub_0019F548
                            // and is reset to zero right after. Both writes are needed if the
                            // callee reads it as a mode flag.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 9012u, ctx->GetU32(8));
                            ctx->SetU64(31, 1769344ul);
                            ctx->SetS32(9, ctx->GetS32(29) + 64);
                            sub_0019F548(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 9012u, ctx->GetU32(0));
                            // Bit 3 of the word at item+52 is computed as (value >> 3) & 1. When
                            // it is set, flag bit value 4 is set in the halfword.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
                            ctx->SetS32(2, ctx->GetS32(2) >> 3);
                            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                            bool bc_10 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 22u));
                            if (!bc_10)
                            {
                                ctx->SetU64(2, ctx->GetU64(2) | 4ul);
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 22u, (ushort)ctx->GetU32(2));
                            }
                        }
                    }
                    else
                    {
                        // When the 312/316 call returned zero, sub_0019F548 is still called for
                        // the item, but r8 and r9 are zero instead of the flag and the sp+64 slot.
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        ctx->SetS32(6, 1);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 1769408ul);
                        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0019F548(ctx, ram);
                    }
                    bool bc_11 = false;
                    // The node is built only when the 312/316 result was nonzero, the stage-0 call
                    // did not return zero, and bit 3 of the word at item+52 is set.
                    if (!bc_9)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 52u));
                        ctx->SetS32(2, ctx->GetS32(2) >> 3);
                        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                        bc_11 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                        if (!bc_11)
                        {
                            // The source object in r16 becomes the word at base+8920. If r16 was
                            // zero, it comes instead from sub_0024D5B8 on the item. It is passed
                            // as r5 to sub_001FF480.
                            bool bc_12 = ctx->GetU64(16) == ctx->GetU64(0);
                            ctx->SetS32(2, 4784128);
                            if (!bc_12)
                            {
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8920u));
                            }
                            else
                            {
                                ctx->SetU64(31, 1769456ul);
                                sub_0024D5B8(ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            // Loads a fixed float constant C into f20 through r1, so that f20 = C
                            // / (f21 * x + C), where x is the float at item+44. With f21 equal to
                            // 0 this gives exactly 1. The value falls as f21 * x grows and is
                            // undefined when the divisor reaches zero.
                            ctx->SetS32(1, 1065353216);
                            ctx->SetFpuBits(20, ctx->GetU32(1));
                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
                            ctx->SetU64(7, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[21], ctx->F[0]);
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[20]);
                            ctx->F[20] = Ps2Float.Div(ctx->F[20], ctx->F[0]);
                            ctx->SetU64(31, 1769508ul);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 528u));
                            // sub_001FF480 gets r4 = the word at r19+528, r5 = r16, r6 = r17 and
                            // r7 = r30. It returns a float in f0, which is reduced by f22 and
                            // multiplied by f20. The product is staged at sp+0.
                            sub_001FF480(ctx, ram);
                            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[22]);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
                            ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                            bool bc_13 = ctx->GetU64(2) == ctx->GetU64(0);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(1));
                            // When sub_002542B8 returned nonzero, the staged float is multiplied
                            // by a second constant. That constant is built by ORing a lower 16
                            // bits into an upper half.
                            if (!bc_13)
                            {
                                ctx->SetS32(1, 1066991616);
                                ctx->SetU64(1, ctx->GetU64(1) | 39322ul);
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                ctx->F[0] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetFpuBits(0));
                            }
                            // Bit 0 of the word at item+52 sets or clears flag bit value 2 (masks
                            // |2 and &0xFFFD).
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
                            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                            bool bc_14 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 22u));
                            if (!bc_14)
                            {
                                ctx->SetU64(2, ctx->GetU64(2) | 2ul);
                            }
                            else
                            {
                                ctx->SetU64(2, ctx->GetU64(2) & 65533ul);
                            }
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 22u, (ushort)ctx->GetU32(2));
                            ctx->SetU64(31, 1769596ul);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            // Fills the staging slots: sp+12 = the word at +28 of the object at
                            // item-info+232, sp+16 = the halfword at item-info+192, sp+4 = the
                            // result of a table call at 48/52 on r16, and sp+8 = the word at +12
                            // of the object at item-info+236. Here item-info means the result of
                            // sub_0024D720.
                            sub_0024D720(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 232u));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                            ctx->SetU64(31, 1769616ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(2));
                            sub_0024D720(ctx, ram);
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192u));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16u, (ushort)ctx->GetU32(3));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 48u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 52u));
                            uint addr_001AFD28_7 = ctx->GetU32(2);
                            ctx->SetU64(31, 1769644ul);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(addr_001AFD28_7, ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            ctx->SetU64(31, 1769656ul);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
                            sub_0024D720(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 424u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 428u));
                            uint addr_001AFD28_8 = ctx->GetU32(2);
                            ctx->SetU64(31, 1769688ul);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            // The halfword result of the 424/428 call goes to sp+18. sp+20 starts
                            // at zero and is filled only when the later 496/500 probe returns
                            // zero.
                            RuntimeDispatcher.CallIndirect(addr_001AFD28_8, ctx, ram);
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 18u, (ushort)ctx->GetU32(2));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 20u, (ushort)ctx->GetU32(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                            // Bit 0 of the signed halfword at item+54 sets or clears flag bit
                            // value 1 (masks |1 and &0xFFFE).
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 54u));
                            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                            bool bc_15 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 22u));
                            if (!bc_15)
                            {
                                ctx->SetU64(2, ctx->GetU64(2) | 1ul);
                            }
                            else
                            {
                                ctx->SetU64(2, ctx->GetU64(2) & 65534ul);
                            }
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 22u, (ushort)ctx->GetU32(2));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 496u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 500u));
                            uint addr_001AFD28_9 = ctx->GetU32(2);
                            ctx->SetU64(31, 1769752ul);
                            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(addr_001AFD28_9, ctx, ram);
                            bool bc_16 = !(ctx->GetU64(2) == ctx->GetU64(0));
                            // r4 is set to r18+8 before the branch and again on each path after
                            // the calls that clobber it, because sub_001249B0 needs it as its
                            // first argument.
                            ctx->SetS32(4, ctx->GetS32(18) + 8);
                            if (!bc_16)
                            {
                                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 22u));
                                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                                // With flag bit 1 clear, sp+20 takes the low half of r21.
                                // Otherwise it takes the result of the 192/196 call on the
                                // sub_001DA440 lookup for the item, or stays zero when that lookup
                                // fails.
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 20u, (ushort)ctx->GetU32(21));
                                }
                                else
                                {
                                    ctx->SetU64(31, 1769792ul);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                                    sub_0024D720(ctx, ram);
                                    ctx->SetU64(31, 1769800ul);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236u));
                                    sub_001DA440(ctx, ram);
                                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                    if (ctx->GetU64(5) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(4, ctx->GetS32(18) + 8);
                                    }
                                    else
                                    {
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
                                        uint addr_001AFD28_10 = ctx->GetU32(2);
                                        ctx->SetU64(31, 1769832ul);
                                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                                        RuntimeDispatcher.CallIndirect(addr_001AFD28_10, ctx, ram);
                                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 20u, (ushort)ctx->GetU32(2));
                                        ctx->SetS32(4, ctx->GetS32(18) + 8);
                                    }
                                }
                            }
                            // sub_001249B0 is called with r4 = r18+8, r5 = 32, r6 = 4 and r7 = 0.
                            // It returns in r2 the node that the next lines fill.
                            ctx->SetS32(5, 32);
                            ctx->SetS32(6, 4);
                            ctx->SetU64(31, 1769856ul);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_001249B0(ctx, ram);
                            // Copies the staging area into the node: the float from sp+0 goes to
                            // +8, the words from sp+4..12 go to +12..20, and the halfwords from
                            // sp+16..22 go to +24..30. The flag word lands at +30.
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                            ctx->SetS32(5, ctx->GetS32(2) + 8);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetFpuBits(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(3));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, ctx->GetU32(4));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, ctx->GetU32(3));
                            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16u));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 16u, (ushort)ctx->GetU32(4));
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 18u));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 18u, (ushort)ctx->GetU32(3));
                            ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 20u));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 20u, (ushort)ctx->GetU32(4));
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 22u));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 30u, (ushort)ctx->GetU32(3));
                            // Links the node into the ring before the head r18. The node's +0
                            // points to r18, the node's +4 points to the element that r18+4 held,
                            // that element's +0 now points to the node, and r18+4 becomes the
                            // node.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(18));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(3));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
                        }
                    }
                    if (!bc_11)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                    }
                }
                // When r2 is nonzero, the word at r2+4 becomes the new current item at sp+32.
                // Otherwise sp+32 is only reloaded. The loop repeats while the resulting value is
                // nonzero.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                }
                ag_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(0));
            }
            while (ag_0);
        }
        // Restores the saved registers from the same frame offsets in which the prologue stored
        // them.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
        // Releases the 272-byte frame, then returns to the address restored into r31.
        ctx->SetS32(29, ctx->GetS32(29) + 272);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
