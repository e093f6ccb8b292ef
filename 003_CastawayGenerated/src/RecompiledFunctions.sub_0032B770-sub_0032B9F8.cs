/*
 * Two routines run guest code against a CpuContext register file and a RAM byte image, using the
 * Ps2Memory read/write helpers and calling other routines either directly or through
 * RuntimeDispatcher.CallIndirect. Each routine moves register 29 down to open a stack frame, saves
 * the registers it reuses and register 31 there, and reloads them before handing register 31 to
 * RuntimeDispatcher.OnReturn. Register 0 is read as zero throughout, so adding it only copies a
 * value. sub_0032B770 walks a chain of records and, for selected entries, runs a fixed call
 * sequence that shares a buffer at the bottom of its frame. sub_0032B9F8 toggles one bit of a mask
 * word and then passes one of three constants to sub_002737C8.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.RuntimeDispatcher;

#pragma warning disable CS8981
#pragma warning disable CS9081

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes arguments in registers 4 to 8 and works in one of three ways. It may run one call
    /// sequence for the object in register 4. It may walk a chain of records for entries with a
    /// negative 16-bit key. Or it may walk the chain for entries whose key equals this object's own
    /// negative key. Every path that reaches the call sequence finishes with sub_001DA5D8(sp, 2).
    /// </summary>
    public static unsafe void sub_0032B770(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this routine's own entry address, the body is skipped
        // and OnReturn is not reached.
        if (CheckEntry(3323760u, ctx, ram))
        {
            return;
        }
        // The 208-byte frame holds the saved registers from offset 48 upward, two locals at
        // offsets 32 and 36, and a buffer starting at offset 0 whose address is passed as the
        // first argument to the sequence calls.
        ctx[0].SetS32(29, ctx[0].GetS32(29) + -208);
        Write128(ctx, ram, ctx[0].GetU32(29) + 160u, ctx[0].GetVec(18));
        Write128(ctx, ram, ctx[0].GetU32(29) + 144u, ctx[0].GetVec(19));
        // The incoming arguments are moved into saved registers so they survive the calls below:
        // 18 from 5, 19 from 4, 20 from 7, 21 from 6, and 23 from 8.
        ctx[0].SetU64(18, ctx[0].GetU64(5) + ctx[0].GetU64(0));
        Write128(ctx, ram, ctx[0].GetU32(29) + 128u, ctx[0].GetVec(20));
        ctx[0].SetU64(19, ctx[0].GetU64(4) + ctx[0].GetU64(0));
        Write128(ctx, ram, ctx[0].GetU32(29) + 112u, ctx[0].GetVec(21));
        ctx[0].SetU64(20, ctx[0].GetU64(7) + ctx[0].GetU64(0));
        Write128(ctx, ram, ctx[0].GetU32(29) + 80u, ctx[0].GetVec(23));
        ctx[0].SetU64(21, ctx[0].GetU64(6) + ctx[0].GetU64(0));
        Write128(ctx, ram, ctx[0].GetU32(29) + 192u, ctx[0].GetVec(16));
        ctx[0].SetU64(23, ctx[0].GetU64(8) + ctx[0].GetU64(0));
        Write128(ctx, ram, ctx[0].GetU32(29) + 176u, ctx[0].GetVec(17));
        Write128(ctx, ram, ctx[0].GetU32(29) + 96u, ctx[0].GetVec(22));
        Write128(ctx, ram, ctx[0].GetU32(29) + 64u, ctx[0].GetVec(30));
        // A zero in register 4 skips all work and exits through L3.
        var flag = ctx[0].GetU64(19) == ctx[0].GetU64(0);
        Write64(ctx, ram, ctx[0].GetU32(29) + 48u, ctx[0].GetU64(31));
        if (!flag)
        {
            // A zero in register 6 also exits. Register 16 is reloaded here because L4 restores
            // every saved register except 16.
            flag = ctx[0].GetU64(21) == ctx[0].GetU64(0);
            ctx[0].SetVec(16, Read128(ctx, ram, ctx[0].GetU32(29) + 192u));
            if (flag)
            {
                goto L4;
            }
            // Before each direct or indirect call, register 31 is set to the guest address at
            // which this routine continues.
            ctx[0].SetU64(31, 3323844ul);
            ctx[0].SetU64(4, ctx[0].GetU64(18) + ctx[0].GetU64(0));
            sub_001DA948(ctx, ram);
            ctx[0].SetS32(17, (int)Read32(ctx, ram, ctx[0].GetU32(19) + 232u));
            // The first result of sub_001DA948 is kept in register 30 as the baseline that later
            // results are measured against.
            ctx[0].SetU64(30, ctx[0].GetU64(2) + ctx[0].GetU64(0));
            // If the 16-bit value at offset 20 of the record at offset 232 is zero, the whole
            // branch is skipped and only the single sequence at the end runs.
            ctx[0].SetS32(2, (int)(short)Read16(ctx, ram, ctx[0].GetU32(17) + 20u));
            if (ctx[0].GetU64(2) == ctx[0].GetU64(0))
            {
                ctx[0].SetU64(4, ctx[0].GetU64(29) + ctx[0].GetU64(0));
            }
            else
            {
                // The signed key at record offset 16 is stored at sp+32. Its sign bit is stored at
                // sp+36 and read as a flag: 1 when the key is negative, 0 otherwise. A key of -3
                // gives 1, and a key of 7 gives 0.
                ctx[0].SetS32(2, (int)(short)Read16(ctx, ram, ctx[0].GetU32(17) + 16u));
                Write32(ctx, ram, ctx[0].GetU32(29) + 32u, ctx[0].GetU32(2));
                ctx[0].SetS32(2, (int)Read32(ctx, ram, ctx[0].GetU32(17) + 192u));
                ctx[0].SetS32(3, (int)Read32(ctx, ram, ctx[0].GetU32(29) + 32u));
                ctx[0].SetS32(3, (int)((uint)(int)ctx[0].GetU32(3) >> 31));
                flag = ctx[0].GetU64(2) == ctx[0].GetU64(0);
                Write32(ctx, ram, ctx[0].GetU32(29) + 36u, ctx[0].GetU32(3));
                if (!flag)
                {
                    ctx[0].SetZ32(2, (uint)Read8(ctx, ram, ctx[0].GetU32(2) + 9u));
                    uint temp_a0 = 1;
                    ctx[0].SetU64(22, (ulong)(ctx[0].GetU64(0) < ctx[0].GetU64(2) ? 1 : 0));
                    if (temp_a0 != 0)
                    {
                        goto L0;
                    }
                }
                ctx[0].SetU64(22, ctx[0].GetU64(0) + ctx[0].GetU64(0));
L0:
                ctx[0].SetS32(3, (int)Read32(ctx, ram, ctx[0].GetU32(19) + 80u));
                ctx[0].SetS32(4, (int)(short)Read16(ctx, ram, ctx[0].GetU32(3) + 24u));
                ctx[0].SetS32(2, (int)Read32(ctx, ram, ctx[0].GetU32(3) + 28u));
                var temp_v0 = ctx[0].GetU32(2);
                ctx[0].SetU64(31, 3323928ul);
                ctx[0].SetS32(4, ctx[0].GetS32(19) + ctx[0].GetS32(4));
                RuntimeDispatcher.CallIndirect(temp_v0, ctx, ram);
                // The indirect call's result is kept in register 16 and also tested by
                // sub_00250660. A nonzero test result goes straight to L1.
                ctx[0].SetU64(16, ctx[0].GetU64(2) + ctx[0].GetU64(0));
                ctx[0].SetU64(31, 3323940ul);
                ctx[0].SetU64(4, ctx[0].GetU64(16) + ctx[0].GetU64(0));
                sub_00250660(ctx, ram);
                flag = !(ctx[0].GetU64(2) == ctx[0].GetU64(0));
                ctx[0].SetS32(2, (int)Read32(ctx, ram, ctx[0].GetU32(29) + 36u));
                if (!flag)
                {
                    // The type word at record offset 28 also decides the path. A value of 1079 or
                    // 1081, or a nonzero register 22, sends control to L1. Any other value, with
                    // register 22 at zero, walks the chain over entries with negative keys.
                    ctx[0].SetS32(3, (int)Read32(ctx, ram, ctx[0].GetU32(17) + 28u));
                    ctx[0].SetS32(2, 1079);
                    flag = ctx[0].GetU64(3) == ctx[0].GetU64(2);
                    ctx[0].SetS32(2, 1081);
                    if (!flag)
                    {
                        flag = ctx[0].GetU64(3) == ctx[0].GetU64(2);
                        ctx[0].SetS32(2, (int)Read32(ctx, ram, ctx[0].GetU32(29) + 36u));
                        if (flag || !(ctx[0].GetU64(22) == ctx[0].GetU64(0)))
                        {
                            goto L1;
                        }
                        // A nonzero word at offset 320 replaces register 16 as the chain's
                        // starting node. A null start ends the routine.
                        ctx[0].SetS32(2, (int)Read32(ctx, ram, ctx[0].GetU32(16) + 320u));
                        if (ctx[0].GetU64(2) != 0ul)
                        {
                            ctx[0].SetU64(16, ctx[0].GetU64(2));
                        }
                        if (ctx[0].GetU64(16) == ctx[0].GetU64(0))
                        {
                            ctx[0].SetVec(16, Read128(ctx, ram, ctx[0].GetU32(29) + 192u));
                            goto L4;
                        }
                        ctx[0].SetS32(2, (int)Read32(ctx, ram, ctx[0].GetU32(16) + 232u));
                        // Each node links to the next through offset 316 and to its record through
                        // offset 232. Nodes whose record key is zero or positive are stepped over
                        // without any calls.
                        while (true)
                        {
                            ctx[0].SetS32(3, (int)(short)Read16(ctx, ram, ctx[0].GetU32(2) + 16u));
                            if (!(ctx[0].GetS64(3) < 0L))
                            {
                                ctx[0].SetS32(16, (int)Read32(ctx, ram, ctx[0].GetU32(16) + 316u));
                            }
                            else
                            {
                                // The same three-call sequence as the tail path runs, but the node
                                // in register 16 replaces the object as the third argument to
                                // sub_001DA5A0.
                                ctx[0].SetU64(4, ctx[0].GetU64(29) + ctx[0].GetU64(0));
                                ctx[0].SetU64(5, ctx[0].GetU64(21) + ctx[0].GetU64(0));
                                ctx[0].SetU64(31, 3324028ul);
                                ctx[0].SetU64(6, ctx[0].GetU64(16) + ctx[0].GetU64(0));
                                sub_001DA5A0(ctx, ram);
                                ctx[0].SetU64(4, ctx[0].GetU64(29) + ctx[0].GetU64(0));
                                ctx[0].SetU64(5, ctx[0].GetU64(18) + ctx[0].GetU64(0));
                                ctx[0].SetU64(6, ctx[0].GetU64(20) + ctx[0].GetU64(0));
                                ctx[0].SetU64(31, 3324048ul);
                                ctx[0].SetU64(7, ctx[0].GetU64(23) + ctx[0].GetU64(0));
                                sub_0019F968(ctx, ram);
                                ctx[0].SetU64(31, 3324056ul);
                                ctx[0].SetU64(4, ctx[0].GetU64(18) + ctx[0].GetU64(0));
                                sub_001DA948(ctx, ram);
                                // The new sub_001DA948 result minus the baseline is compared, as a
                                // signed value, with the limit in register 20. With a baseline of
                                // 1000, a new result of 1300 and a limit of 500, 300 < 500 gives 1
                                // and the walk goes on. A new result of 1600 gives 0 and jumps to
                                // L2.
                                ctx[0].SetS32(2, ctx[0].GetS32(2) - ctx[0].GetS32(30));
                                ctx[0].SetU64(2, (ulong)(ctx[0].GetS64(2) < ctx[0].GetS64(20) ? 1 : 0));
                                flag = ctx[0].GetU64(2) == ctx[0].GetU64(0);
                                ctx[0].SetU64(4, ctx[0].GetU64(29) + ctx[0].GetU64(0));
                                if (flag)
                                {
                                    // L2 still makes this node's sub_001DA5D8(sp, 2) call, so
                                    // every processed node gets that call whether or not the walk
                                    // stops.
                                    goto L2;
                                }
                                ctx[0].SetU64(31, 3324080ul);
                                ctx[0].SetS32(5, 2);
                                sub_001DA5D8(ctx, ram);
                                ctx[0].SetS32(16, (int)Read32(ctx, ram, ctx[0].GetU32(16) + 316u));
                            }
                            // The walk ends when the link at offset 316 is null.
                            if (ctx[0].GetU64(16) == ctx[0].GetU64(0))
                            {
                                break;
                            }
                            ctx[0].SetS32(2, (int)Read32(ctx, ram, ctx[0].GetU32(16) + 232u));
                        }
                        // The constant makes the jump unconditional: the walk's end always reloads
                        // register 16 and returns through L4.
                        uint temp_a0_2 = 1;
                        ctx[0].SetVec(16, Read128(ctx, ram, ctx[0].GetU32(29) + 192u));
                        if (temp_a0_2 != 0)
                        {
                            goto L4;
                        }
                    }
                    ctx[0].SetS32(2, (int)Read32(ctx, ram, ctx[0].GetU32(29) + 36u));
                }
L1:
                flag = ctx[0].GetU64(2) == ctx[0].GetU64(0);
                ctx[0].SetU64(4, ctx[0].GetU64(29) + ctx[0].GetU64(0));
                if (!flag)
                {
                    ctx[0].SetS32(2, (int)Read32(ctx, ram, ctx[0].GetU32(16) + 320u));
                    if (ctx[0].GetU64(2) != 0ul)
                    {
                        ctx[0].SetU64(16, ctx[0].GetU64(2));
                    }
                    // A null starting node, after the same offset-320 override, exits through L3.
                    flag = ctx[0].GetU64(16) == ctx[0].GetU64(0);
                    ctx[0].SetS32(3, (int)Read32(ctx, ram, ctx[0].GetU32(29) + 32u));
                    if (flag)
                    {
                        goto L3;
                    }
                    // The absolute value of the own key is taken into register 17. For example, -3
                    // becomes 3.
                    flag = ctx[0].GetS64(3) >= 0L;
                    ctx[0].SetU64(17, ctx[0].GetU64(3) + ctx[0].GetU64(0));
                    if (!flag)
                    {
                        ctx[0].SetS32(17, ctx[0].GetS32(0) - ctx[0].GetS32(17));
                    }
                    ctx[0].SetS32(2, (int)Read32(ctx, ram, ctx[0].GetU32(16) + 232u));
                    while (true)
                    {
                        // Each node's key is reduced to its absolute value in register 3 for
                        // comparison with register 17.
                        ctx[0].SetS32(2, (int)(short)Read16(ctx, ram, ctx[0].GetU32(2) + 16u));
                        flag = ctx[0].GetS64(2) >= 0L;
                        ctx[0].SetU64(3, ctx[0].GetU64(2) + ctx[0].GetU64(0));
                        if (!flag)
                        {
                            ctx[0].SetS32(3, ctx[0].GetS32(0) - ctx[0].GetS32(3));
                        }
                        // A node is processed only when its absolute value matches and its key is
                        // negative, so only keys equal to the own negative key pass. For own key
                        // -3, a node key of 3 is skipped and a node key of -3 is processed.
                        if (!(ctx[0].GetU64(3) == ctx[0].GetU64(17)))
                        {
                            ctx[0].SetS32(16, (int)Read32(ctx, ram, ctx[0].GetU32(16) + 316u));
                        }
                        else if (!(ctx[0].GetS64(2) < 0L))
                        {
                            ctx[0].SetS32(16, (int)Read32(ctx, ram, ctx[0].GetU32(16) + 316u));
                        }
                        else
                        {
                            ctx[0].SetU64(4, ctx[0].GetU64(29) + ctx[0].GetU64(0));
                            ctx[0].SetU64(5, ctx[0].GetU64(21) + ctx[0].GetU64(0));
                            ctx[0].SetU64(31, 3324192ul);
                            ctx[0].SetU64(6, ctx[0].GetU64(16) + ctx[0].GetU64(0));
                            sub_001DA5A0(ctx, ram);
                            ctx[0].SetU64(4, ctx[0].GetU64(29) + ctx[0].GetU64(0));
                            ctx[0].SetU64(5, ctx[0].GetU64(18) + ctx[0].GetU64(0));
                            ctx[0].SetU64(6, ctx[0].GetU64(20) + ctx[0].GetU64(0));
                            ctx[0].SetU64(31, 3324212ul);
                            ctx[0].SetU64(7, ctx[0].GetU64(23) + ctx[0].GetU64(0));
                            sub_0019F968(ctx, ram);
                            ctx[0].SetU64(31, 3324220ul);
                            ctx[0].SetU64(4, ctx[0].GetU64(18) + ctx[0].GetU64(0));
                            sub_001DA948(ctx, ram);
                            ctx[0].SetS32(2, ctx[0].GetS32(2) - ctx[0].GetS32(30));
                            ctx[0].SetU64(2, (ulong)(ctx[0].GetS64(2) < ctx[0].GetS64(20) ? 1 : 0));
                            flag = ctx[0].GetU64(2) == ctx[0].GetU64(0);
                            ctx[0].SetU64(4, ctx[0].GetU64(29) + ctx[0].GetU64(0));
                            if (flag)
                            {
                                goto L2;
                            }
                            ctx[0].SetU64(31, 3324244ul);
                            ctx[0].SetS32(5, 2);
                            sub_001DA5D8(ctx, ram);
                            ctx[0].SetS32(16, (int)Read32(ctx, ram, ctx[0].GetU32(16) + 316u));
                        }
                        if (ctx[0].GetU64(16) == ctx[0].GetU64(0))
                        {
                            break;
                        }
                        ctx[0].SetS32(2, (int)Read32(ctx, ram, ctx[0].GetU32(16) + 232u));
                    }
                    // Once the matching walk runs out of nodes, this constant jump always returns
                    // through L4.
                    uint temp_a0_3 = 1;
                    ctx[0].SetVec(16, Read128(ctx, ram, ctx[0].GetU32(29) + 192u));
                    if (temp_a0_3 != 0)
                    {
                        goto L4;
                    }
                }
                // The single sequence for a zero or positive own key passes the object in register
                // 19 to sub_001DA5A0, then calls sub_0019F968 with the saved arguments 18, 20 and
                // 23.
                ctx[0].SetU64(5, ctx[0].GetU64(21) + ctx[0].GetU64(0));
                ctx[0].SetU64(31, 3324276ul);
                ctx[0].SetU64(6, ctx[0].GetU64(19) + ctx[0].GetU64(0));
                sub_001DA5A0(ctx, ram);
                ctx[0].SetU64(5, ctx[0].GetU64(18) + ctx[0].GetU64(0));
                ctx[0].SetU64(4, ctx[0].GetU64(29) + ctx[0].GetU64(0));
                ctx[0].SetU64(6, ctx[0].GetU64(20) + ctx[0].GetU64(0));
                ctx[0].SetU64(31, 3324296ul);
                ctx[0].SetU64(7, ctx[0].GetU64(23) + ctx[0].GetU64(0));
                sub_0019F968(ctx, ram);
// Shared by the tail path and by walks stopped at the limit. It makes the final sub_001DA5D8(sp,
// 2) call.
L2:
                ctx[0].SetU64(4, ctx[0].GetU64(29) + ctx[0].GetU64(0));
                ctx[0].SetU64(31, 3324308ul);
                ctx[0].SetS32(5, 2);
                sub_001DA5D8(ctx, ram);
                uint temp_a0_4 = 1;
                ctx[0].SetVec(16, Read128(ctx, ram, ctx[0].GetU32(29) + 192u));
                if (temp_a0_4 != 0)
                {
                    goto L4;
                }
            }
            // Reached only when the value at record offset 20 was zero. It runs the same three
            // calls for the object in register 19.
            ctx[0].SetU64(5, ctx[0].GetU64(21) + ctx[0].GetU64(0));
            ctx[0].SetU64(31, 3324328ul);
            ctx[0].SetU64(6, ctx[0].GetU64(19) + ctx[0].GetU64(0));
            sub_001DA5A0(ctx, ram);
            ctx[0].SetU64(5, ctx[0].GetU64(18) + ctx[0].GetU64(0));
            ctx[0].SetU64(4, ctx[0].GetU64(29) + ctx[0].GetU64(0));
            ctx[0].SetU64(6, ctx[0].GetU64(20) + ctx[0].GetU64(0));
            ctx[0].SetU64(31, 3324348ul);
            ctx[0].SetU64(7, ctx[0].GetU64(23) + ctx[0].GetU64(0));
            sub_0019F968(ctx, ram);
            ctx[0].SetU64(4, ctx[0].GetU64(29) + ctx[0].GetU64(0));
            ctx[0].SetU64(31, 3324360ul);
            ctx[0].SetS32(5, 2);
            sub_001DA5D8(ctx, ram);
        }
// L3 reloads register 16. L4, used by paths that already reloaded it, restores the rest, releases
// the 208-byte frame and returns to the saved register 31.
L3:
        ctx[0].SetVec(16, Read128(ctx, ram, ctx[0].GetU32(29) + 192u));
L4:
        ctx[0].SetVec(17, Read128(ctx, ram, ctx[0].GetU32(29) + 176u));
        ctx[0].SetVec(18, Read128(ctx, ram, ctx[0].GetU32(29) + 160u));
        ctx[0].SetVec(19, Read128(ctx, ram, ctx[0].GetU32(29) + 144u));
        ctx[0].SetVec(20, Read128(ctx, ram, ctx[0].GetU32(29) + 128u));
        ctx[0].SetVec(21, Read128(ctx, ram, ctx[0].GetU32(29) + 112u));
        ctx[0].SetVec(22, Read128(ctx, ram, ctx[0].GetU32(29) + 96u));
        ctx[0].SetVec(23, Read128(ctx, ram, ctx[0].GetU32(29) + 80u));
        ctx[0].SetVec(30, Read128(ctx, ram, ctx[0].GetU32(29) + 64u));
        ctx[0].SetU64(31, Read64(ctx, ram, ctx[0].GetU32(29) + 48u));
        ctx[0].SetS32(29, ctx[0].GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx[0].GetU32(31));
    }

    /// <summary>
    /// Toggles bit (register 5 &amp; 31) of the word at offset 340 of the object in register 4,
    /// unless register 5 is 23. The new bit state, an optional handler call for values 5 to 8, and
    /// a global word then choose which constant goes to sub_002737C8.
    /// </summary>
    public static unsafe void sub_0032B9F8(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry for this routine's address skips the body without calling
        // OnReturn.
        if (CheckEntry(3324408u, ctx, ram))
        {
            return;
        }
        // The 64-byte frame saves registers 16, 17 and 18 and register 31. Register 16 takes the
        // bit number from register 5.
        ctx[0].SetS32(29, ctx[0].GetS32(29) + -64);
        ctx[0].SetS32(2, 23);
        Write128(ctx, ram, ctx[0].GetU32(29) + 48u, ctx[0].GetVec(16));
        Write128(ctx, ram, ctx[0].GetU32(29) + 32u, ctx[0].GetVec(17));
        ctx[0].SetU64(16, ctx[0].GetU64(5) + ctx[0].GetU64(0));
        Write128(ctx, ram, ctx[0].GetU32(29) + 16u, ctx[0].GetVec(18));
        // A bit number of exactly 23 takes a separate path. It only makes one sub_002737C8 call
        // and leaves the mask word unchanged.
        var flag = !(ctx[0].GetU64(16) == ctx[0].GetU64(2));
        Write64(ctx, ram, ctx[0].GetU32(29) + 0u, ctx[0].GetU64(31));
        if (!flag)
        {
            ctx[0].SetS32(16, 4784128);
            // The word at 4784128+10540 caches an object. When it is zero, sub_003C03B0(140) is
            // called, its result goes through sub_00273678, and that result is stored there, so
            // later calls reuse it.
            ctx[0].SetS32(2, (int)Read32(ctx, ram, ctx[0].GetU32(16) + 10540u));
            if (!(ctx[0].GetU64(2) == ctx[0].GetU64(0)))
            {
                ctx[0].SetS32(5, 982319104);
            }
            else
            {
                ctx[0].SetU64(31, 3324464ul);
                ctx[0].SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx[0].SetU64(31, 3324472ul);
                ctx[0].SetU64(4, ctx[0].GetU64(2) + ctx[0].GetU64(0));
                sub_00273678(ctx, ram);
                Write32(ctx, ram, ctx[0].GetU32(16) + 10540u, ctx[0].GetU32(2));
                ctx[0].SetS32(5, 982319104);
            }
            ctx[0].SetS32(4, (int)Read32(ctx, ram, ctx[0].GetU32(16) + 10540u));
            ctx[0].SetU64(31, 3324492ul);
            // The second argument is built from an upper half set by the line before and a low
            // half OR'd in here.
            ctx[0].SetU64(5, ctx[0].GetU64(5) | 58004ul);
            sub_002737C8(ctx, ram);
            // The constant makes this exit unconditional: the 23 path always returns through L1.
            uint temp_a0 = 1;
            ctx[0].SetVec(16, Read128(ctx, ram, ctx[0].GetU32(29) + 48u));
            if (temp_a0 != 0)
            {
                goto L1;
            }
        }
        ctx[0].SetS32(3, (int)Read32(ctx, ram, ctx[0].GetU32(4) + 340u));
        ctx[0].SetS32(2, 1);
        // Since the shift count is masked to 5 bits, 33 toggles bit 1. For bit 6 and an old word
        // of 65, the XOR gives 1 and the AND with 64 gives 0, so register 17 becomes 0 and the bit
        // is now clear. The new word is written back either way.
        ctx[0].SetS32(2, (int)((uint)ctx[0].GetU32(2) << (int)(ctx[0].GetU32(16) & 31)));
        ctx[0].SetU64(3, ctx[0].GetU64(3) ^ ctx[0].GetU64(2));
        ctx[0].SetU64(2, ctx[0].GetU64(3) & ctx[0].GetU64(2));
        ctx[0].SetU64(17, (ulong)(ctx[0].GetU64(0) < ctx[0].GetU64(2) ? 1 : 0));
        flag = ctx[0].GetU64(17) == ctx[0].GetU64(0);
        Write32(ctx, ram, ctx[0].GetU32(4) + 340u, ctx[0].GetU32(3));
        if (!flag)
        {
            // Subtracting 5 and comparing unsigned with 4 accepts only 5, 6, 7 and 8. For 4, the
            // difference is -1, which reads as a huge unsigned value and fails.
            ctx[0].SetS32(2, ctx[0].GetS32(16) + -5);
            ctx[0].SetU64(2, (ulong)(ctx[0].GetU64(2) < 4ul ? 1 : 0));
            flag = ctx[0].GetU64(2) == ctx[0].GetU64(0);
            ctx[0].SetS32(2, 5308416);
            if (!flag)
            {
                // For 5 to 8, a null pointer at global offset 72 clears register 17, as does a
                // nonzero result from sub_00143C58. This sends such calls down the bit-cleared
                // path below even though the bit was set.
                ctx[0].SetS32(18, ctx[0].GetS32(2) + 19376);
                ctx[0].SetS32(3, (int)Read32(ctx, ram, ctx[0].GetU32(18) + 72u));
                if (ctx[0].GetU64(3) == ctx[0].GetU64(0))
                {
                    ctx[0].SetU64(17, ctx[0].GetU64(0) + ctx[0].GetU64(0));
                }
                else
                {
                    ctx[0].SetU64(31, 3324572ul);
                    sub_00143C58(ctx, ram);
                    if (!(ctx[0].GetU64(2) == ctx[0].GetU64(0)))
                    {
                        ctx[0].SetU64(17, ctx[0].GetU64(0) + ctx[0].GetU64(0));
                    }
                    else
                    {
                        // Otherwise an indirect call is made on the object at global offset 72.
                        // The table pointer is at its offset 132, a signed adjustment at table
                        // offset 120, and the target at offset 124. The bit number goes in
                        // register 5.
                        ctx[0].SetS32(6, (int)Read32(ctx, ram, ctx[0].GetU32(18) + 72u));
                        ctx[0].SetU64(5, ctx[0].GetU64(16) + ctx[0].GetU64(0));
                        ctx[0].SetS32(2, (int)Read32(ctx, ram, ctx[0].GetU32(6) + 132u));
                        ctx[0].SetS32(4, (int)(short)Read16(ctx, ram, ctx[0].GetU32(2) + 120u));
                        ctx[0].SetS32(3, (int)Read32(ctx, ram, ctx[0].GetU32(2) + 124u));
                        var temp_v1 = ctx[0].GetU32(3);
                        ctx[0].SetU64(31, 3324608ul);
                        ctx[0].SetS32(4, ctx[0].GetS32(6) + ctx[0].GetS32(4));
                        RuntimeDispatcher.CallIndirect(temp_v1, ctx, ram);
                        uint temp_a0_2 = 1;
                        ctx[0].SetS32(2, 5308416);
                        if (temp_a0_2 != 0)
                        {
                            goto L0;
                        }
                    }
                }
            }
        }
        // The base is set again because paths that skip the handler call reach L0 without it.
        ctx[0].SetS32(2, 5308416);
L0:
        ctx[0].SetS32(3, (int)Read32(ctx, ram, ctx[0].GetU32(2) + 4294944404u));
        flag = ctx[0].GetU64(3) == ctx[0].GetU64(0);
        ctx[0].SetVec(16, Read128(ctx, ram, ctx[0].GetU32(29) + 48u));
        if (!flag)
        {
            // Register 16 is reused as the base of the cached object. Every exit below reloads it
            // from the stack before returning.
            flag = ctx[0].GetU64(17) == ctx[0].GetU64(0);
            ctx[0].SetS32(16, 4784128);
            if (!flag)
            {
                ctx[0].SetS32(2, (int)Read32(ctx, ram, ctx[0].GetU32(16) + 10540u));
                if (ctx[0].GetU64(2) == ctx[0].GetU64(0))
                {
                    ctx[0].SetU64(31, 3324660ul);
                    ctx[0].SetS32(4, 140);
                    sub_003C03B0(ctx, ram);
                    ctx[0].SetU64(31, 3324668ul);
                    ctx[0].SetU64(4, ctx[0].GetU64(2) + ctx[0].GetU64(0));
                    sub_00273678(ctx, ram);
                    Write32(ctx, ram, ctx[0].GetU32(16) + 10540u, ctx[0].GetU32(2));
                }
                // When register 17 is set, the bit ended set and was not cleared above. This
                // constant goes to sub_002737C8, again using the lazily created cached object.
                ctx[0].SetS32(5, -16646144);
                ctx[0].SetS32(4, (int)Read32(ctx, ram, ctx[0].GetU32(16) + 10540u));
                ctx[0].SetU64(31, 3324688ul);
                ctx[0].SetU64(5, ctx[0].GetU64(5) | 9652ul);
                sub_002737C8(ctx, ram);
                uint temp_a0_3 = 1;
                ctx[0].SetVec(16, Read128(ctx, ram, ctx[0].GetU32(29) + 48u));
                if (temp_a0_3 != 0)
                {
                    goto L1;
                }
            }
            // When register 17 is zero, the third constant is passed instead, after the same lazy
            // creation of the cached object.
            ctx[0].SetS32(2, (int)Read32(ctx, ram, ctx[0].GetU32(16) + 10540u));
            if (!(ctx[0].GetU64(2) == ctx[0].GetU64(0)))
            {
                ctx[0].SetS32(5, 764608512);
            }
            else
            {
                ctx[0].SetU64(31, 3324716ul);
                ctx[0].SetS32(4, 140);
                sub_003C03B0(ctx, ram);
                ctx[0].SetU64(31, 3324724ul);
                ctx[0].SetU64(4, ctx[0].GetU64(2) + ctx[0].GetU64(0));
                sub_00273678(ctx, ram);
                Write32(ctx, ram, ctx[0].GetU32(16) + 10540u, ctx[0].GetU32(2));
                ctx[0].SetS32(5, 764608512);
            }
            ctx[0].SetS32(4, (int)Read32(ctx, ram, ctx[0].GetU32(16) + 10540u));
            ctx[0].SetU64(31, 3324744ul);
            ctx[0].SetU64(5, ctx[0].GetU64(5) | 55436ul);
            sub_002737C8(ctx, ram);
            ctx[0].SetVec(16, Read128(ctx, ram, ctx[0].GetU32(29) + 48u));
        }
// Restores registers 17, 18 and 31, releases the 64-byte frame and returns to the saved address.
L1:
        ctx[0].SetVec(17, Read128(ctx, ram, ctx[0].GetU32(29) + 32u));
        ctx[0].SetVec(18, Read128(ctx, ram, ctx[0].GetU32(29) + 16u));
        ctx[0].SetU64(31, Read64(ctx, ram, ctx[0].GetU32(29) + 0u));
        ctx[0].SetS32(29, ctx[0].GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx[0].GetU32(31));
    }
}
