/*
 * Both functions run guest code over the CPU state in ctx and the guest memory in ram. Register 29
 * serves as the stack pointer, register 31 as the return address, and register 0 reads as zero, so
 * comparisons with it are null or false tests. sub_001F3E38 walks a linked list and gathers the
 * nodes whose word at +12 is zero into a three-word array kept in its frame. It then makes a
 * table-dispatched call on each gathered pointer and releases the array buffer. sub_001F3F58 takes
 * a float from a dispatched call, ranks the active nodes of the argument's list, stores the
 * highest-ranked node in a global slot and notifies it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the list owner in register 4, whose word at +4 is the first node. Each node links to
    /// the next through its word at +64, and the list ends at null.
    /// </summary>
    public static unsafe void sub_001F3E38(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the function returns before building its frame, so nothing
        // below runs.
        if (RuntimeDispatcher.CheckEntry(0x001F3E38, ctx, ram)) return;
        // Opens a 96-byte frame. Registers 16, 17 and 31 are saved in it and restored before
        // OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + (-96));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        // The words at sp+0, sp+4 and sp+8 act as begin, end and limit of an array of 4-byte
        // pointers, all starting at zero. sp+32 holds the node being visited.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        bool _0x001F3EA0 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        // An empty list skips gathering, and the array stays empty with begin equal to zero.
        if (!_0x001F3EA0)
        {
            bool _0x001F4130;
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                bool _0x001F3EB4_negated = !(ctx->GetU64(2) == ctx->GetU64(0));
                // Reloads the current node into register 2 on both paths, so the next-link read
                // below finds it whichever branch runs.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                if (!_0x001F3EB4_negated)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
                    // Unsigned end < limit means the array still has room for one more pointer.
                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1u : 0u);
                    bool _0x001F3ED4 = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 6 gets the address of the node slot at sp+32, which the growth call
                    // receives along with the array address in register 4 and the end in register
                    // 5.
                    ctx->SetS32(6, ctx->GetS32(29) + 32);
                    if (!_0x001F3ED4)
                    {
                        // With room left, the node is written at end and end moves forward by 4
                        // bytes.
                        ctx->SetS32(2, ctx->GetS32(5) + 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                        goto _0x001F4124;
                    }
                    ctx->SetU64(31, 0x001F3E9CuL);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    RecompiledFunctions.sub_0023EE28(ctx, ram);
                    // The node is reloaded from its frame slot because the call may change
                    // register 2.
                    _0x001F4124:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                }
                // Follows the +64 link and keeps the next node in the frame slot. The loop stops
                // once that link is null.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 64u));
                _0x001F4130 = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(3));
            } while (_0x001F4130);
        }
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // Counts pointers as (end - begin) >> 2; for example, begin 0x1000 and end 0x100C give 3.
        ctx->SetS32(2, ctx->GetS32(17) - ctx->GetS32(3));
        ctx->SetS32(2, ctx->GetS32(2) >> 2);
        bool _0x001F3F04 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        if (!_0x001F3F04)
        {
            ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
            bool _0x001F3F30 = ctx->GetU64(16) == ctx->GetU64(17);
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u);
            // When begin equals end, the call loop is skipped.
            if (_0x001F3F30) goto _0x001F3F38;
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                // Null entries are passed over without a call.
                bool _0x001F3F48 = ctx->GetU64(6) == ctx->GetU64(0);
                ctx->SetS32(5, 3);
                if (!_0x001F3F48)
                {
                    // The word at object+8 points to a table. Its signed 16-bit value at +152 is
                    // added to the object to form register 4, and its word at +156 is the call
                    // target.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 152u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 156u));
                    uint _0x001F3F68 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x001F3EF4uL);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(_0x001F3F68, ctx, ram);
                }
                // Moves to the next pointer and stops once it reaches the end address saved in
                // register 17.
                ctx->SetS32(16, ctx->GetS32(16) + 4);
                bool _0x001F39B8 = ctx->GetU64(16) == ctx->GetU64(17);
                if (_0x001F39B8) break;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
            // Begin and end are reloaded because the calls may change registers 3 and 5.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        }
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u);
        _0x001F3F38:
        bool _0x001F3F94 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        if (!_0x001F3F94)
        {
            // Steps register 3 from begin+4 up to end in 4-byte moves without touching memory.
            // Only registers 2 and 3 change.
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            while (true)
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1u : 0u);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            }
        }
        // Register 4 holds the array's begin word. sub_003C0540 is called with it only when it is
        // non-null.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        bool _0x001F3FA4 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        if (!_0x001F3FA4)
        {
            ctx->SetU64(31, 0x001F3F44uL);
            RecompiledFunctions.sub_003C0540(ctx, ram);
            // Register 16 is read again from the frame after the call, so it holds the saved value
            // on this path as well.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
        // Releases the 96-byte frame before returning to the address in register 31.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Takes a list owner in register 4, whose word at +4 is the first node. It computes a
    /// reference float and walks the nodes linked by +64, ranking each node it accepts. It then
    /// demotes or selects nodes by clearing the words at +24 and +20, or by publishing one node in
    /// a global slot.
    /// </summary>
    public static unsafe void sub_001F3F58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001F3F58, ctx, ram)) return;
        // Opens a 176-byte frame that holds eight 128-bit registers, register 31, and the bits of
        // float register 20.
        ctx->SetS32(29, ctx->GetS32(29) + (-176));
        ctx->SetS32(2, (int)((uint)(int)74 << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        ctx->SetS32(5, (int)((uint)(int)88 << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        // Register 16 keeps the argument until it is replaced by the first node.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        ctx->SetS32(5, ctx->GetS32(5) + (-19736));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        ctx->SetS32(19, (int)((uint)(int)152 << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        // Register 19 starts as the lowest-rank bound. It is a positive value above both ranks the
        // loop can produce, so the first ranked node always replaces it.
        ctx->SetU64(19, ctx->GetU64(19) | 0x967FuL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(23));
        // Register 22 tracks the lowest-ranked node and register 23 the highest-ranked node.
        // Register 30 holds that highest rank, and register 18 counts nodes whose first word is
        // zero; all of them start at zero.
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(20));
        ctx->SetU64(30, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        ctx->SetS32(21, (int)((uint)(int)81 << 16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Loads a global object and calls through its table at offset 0: the signed half at +40
        // adjusts the object pointer and the word at +44 is the target. Register 5 carries the
        // value built earlier as a second argument.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1656u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
        uint _0x001F3FEC = ctx->GetU32(3);
        ctx->SetU64(31, 0x001F3FCCuL);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(_0x001F3FEC, ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        bool _0x001F400C = ctx->GetU64(16) == ctx->GetU64(0);
        // The float result returned in float register 0 is kept in float register 20 as the
        // reference for every age test below.
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        if (!_0x001F400C)
        {
            // A node's word at +20 is its active flag. Nodes with a zero flag only advance to the
            // next node.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            while (true)
            {
                bool _0x001F401C = ctx->GetU64(2) == ctx->GetU64(0);
                // The next link is read before any checks, so every path can move on through
                // register 20.
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 64u));
                if (!_0x001F401C)
                {
                    ctx->SetS32(17, (int)((uint)(int)89 << 16));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    ctx->SetU64(31, 0x001F3FF8uL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28656u));
                    // sub_0040D9C0 gets a global object and the node's word at +32. A non-zero
                    // result skips the node without ranking it.
                    RecompiledFunctions.sub_0040D9C0(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
                        goto _0x001F4368;
                    }
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28656u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 3380u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u));
                    uint _0x001F4058 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x001F401CuL);
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    // Calls through the table at global+3380 (adjust at +96, target at +100) with
                    // the node's +32 word. The result, v, stays in register 4.
                    RuntimeDispatcher.CallIndirect(_0x001F4058, ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(2, ctx->GetS32(18) + 1);
                    bool _0x001F4084 = ctx->GetU64(3) == ctx->GetU64(0);
                    // Register 18 counts nodes whose first word is zero; only nodes that reach
                    // this point are counted.
                    if (ctx->GetU64(3) == 0uL)
                    {
                        ctx->SetU64(18, ctx->GetU64(2));
                    }
                    if (!_0x001F4084)
                    {
                        // The uint offset wraps, so this reads a global word just below the base
                        // in register 21. It holds the node chosen by an earlier run, and that
                        // node always goes straight to ranking.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294944492u));
                        if (ctx->GetU64(16) == ctx->GetU64(2))
                        {
                            ctx->SetU64(3, ctx->GetS64(4) < 1501L ? 1u : 0u);
                            goto _0x001F428C;
                        }
                        ctx->SetS32(1, (int)((uint)(int)15948 << 16));
                        ctx->SetU64(1, ctx->GetU64(1) | 0xcccduL);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
                        // A node whose float at +4 is below f20 minus a fixed constant has +24 and
                        // +20 cleared and is not ranked.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                        if (ctx->Cop1Condition)
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
                            goto _0x001F4260;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                        // A node whose word at +40 is below 10 is cleared the same way.
                        ctx->SetU64(2, ctx->GetS64(2) < 10L ? 1u : 0u);
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
                            goto _0x001F4260;
                        }
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294944492u));
                    bool _0x001F40B0 = ctx->GetU64(16) == ctx->GetU64(2);
                    ctx->SetU64(3, ctx->GetS64(4) < 1501L ? 1u : 0u);
                    if (_0x001F40B0)
                    {
                        goto _0x001F428C;
                    }
                    // With a zero first word, or a non-zero one with +40 ≥ 10, the node is ranked
                    // when its +40 is at least 2 or v is at least 600. Otherwise it is cleared.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                    ctx->SetU64(2, ctx->GetS64(2) < 2L ? 1u : 0u);
                    bool _0x001F40D4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(4) < 600uL ? 1u : 0u);
                    if (_0x001F40D4) goto _0x001F428C;
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        goto _0x001F428C;
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
                    // Clearing +20 makes the active test fail for this node on later runs.
                    _0x001F4260:
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
                    ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
                    goto _0x001F4368;
                    _0x001F428C:
                    bool _0x001F4298 = ctx->GetU64(3) == ctx->GetU64(0);
                    // Rank is 1 when v ≥ 1501. For v < 1501 the rank is 0 when +40 < 301,
                    // otherwise 1. For example, v = 1200 with +40 = 150 gives rank 0.
                    ctx->SetU64(4, ctx->GetU64(3) ^ 1uL);
                    if (!_0x001F4298)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                        ctx->SetU64(2, ctx->GetS64(2) < 301L ? 1u : 0u);
                        bool _0x001F42B4 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, 1);
                        if (!_0x001F42B4)
                        {
                            ctx->SetU64(4, ctx->GetU64(3) ^ 1uL);
                        }
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    // A non-zero first word forces rank 0.
                    if (!(ctx->GetU64(2) == 0uL))
                    {
                        ctx->SetU64(4, ctx->GetU64(0));
                    }
                    ctx->SetU64(3, ctx->GetS64(4) < ctx->GetS64(19) ? 1u : 0u);
                    // A strict signed less-than keeps the earliest node among those with the
                    // lowest rank.
                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(22, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
                    }
                    bool _0x001F3FFC = ctx->GetU64(23) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetS64(30) < ctx->GetS64(4) ? 1u : 0u);
                    // The first ranked node is always taken. A later one replaces it only with a
                    // strictly higher rank.
                    if (!_0x001F3FFC && ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
                        goto _0x001F4368;
                    }
                    ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(30, ctx->GetU64(4) + ctx->GetU64(0));
                }
                ctx->SetU64(16, ctx->GetU64(20) + ctx->GetU64(0));
                _0x001F4368:
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            }
        }
        bool _0x001F43CC = ctx->GetU64(22) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!_0x001F43CC)
        {
            // The margin depends on the counter. Exactly 1 loads one constant. Values from 0 to 8
            // give a constant minus counter × another constant; for example, 0 leaves the first
            // constant unchanged. Values of 9 and above use a fixed constant.
            bool _0x001F4548 = !(ctx->GetU64(18) == ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetS64(18) < 9L ? 1u : 0u);
            if (!_0x001F4548)
            {
                ctx->SetS32(1, (int)((uint)(int)16880 << 16));
                ctx->SetFpuBits(0, ctx->GetU32(1));
            }
            else if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetFpuBits(0, ctx->GetU32(18));
                ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
                ctx->SetS32(1, (int)((uint)(int)16076 << 16));
                ctx->SetU64(1, ctx->GetU64(1) | 0xcccduL);
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(1, (int)((uint)(int)16512 << 16));
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
            }
            else
            {
                ctx->SetS32(1, (int)((uint)(int)15948 << 16));
                ctx->SetU64(1, ctx->GetU64(1) | 0xcccduL);
                ctx->SetFpuBits(0, ctx->GetU32(1));
            }
            ctx->F[1] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
            // The lowest-ranked node is deactivated when its +4 float is below f20 minus the
            // margin and it is not the node already in the global slot.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            bool _0x001F43E4 = !ctx->Cop1Condition;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4294944492u));
            if (!_0x001F43E4 && !(ctx->GetU64(22) == ctx->GetU64(2)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 24u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 20u, ctx->GetU32(0));
            }
        }
        bool _0x001F444C = ctx->GetU64(23) == ctx->GetU64(0);
        ctx->SetS32(2, (int)((uint)(int)89 << 16));
        // When a highest-ranked node exists, it is written to the global slot. The node is passed
        // through the table slot at +32/+36 with its +32 word, and its word at +16 is set to 1.
        // Otherwise the slot is cleared.
        if (!_0x001F444C)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4294944492u, ctx->GetU32(23));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28656u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 32u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 3380u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
            uint _0x001F4470 = ctx->GetU32(2);
            ctx->SetU64(31, 0x001F41B0uL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(_0x001F4470, ctx, ram);
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 16u, ctx->GetU32(3));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4294944492u, ctx->GetU32(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // Restores every saved register and the float register 20 bits from the frame before
        // releasing it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
