/*
 * Routines that work on a shared register context and a flat RAM buffer. Each one first lets
 * RuntimeDispatcher.CheckEntry take over its address, reads arguments from register 4 onward,
 * returns results in register 2, and ends by passing register 31 to RuntimeDispatcher.OnReturn.
 * Callers build a frame by lowering register 29, saving register 31 and the 128-bit registers 16
 * to 18 they use, and setting register 31 before each call. Register 0 serves as the zero source,
 * so adding it copies a register and storing it clears a word. Several routines share one record
 * through words +4, +12, +16 and +20: it is set up, carved into aligned pieces, and released and
 * reset; others drive a record with fields at +4236 to +4248.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Initialises the record at register 4 for the capacity in register 5 and returns the record
    /// address. Words +0 and +4 are cleared, +8 becomes 1, +16 holds the capacity and +20 twice it,
    /// and +12 takes sub_003BD250's result. With a capacity of 64, +20 is 128, so any end offset
    /// computed by sub_003BE2A8 is at least 128 and not below 64, and the first request never takes
    /// its in-place path.
    /// </summary>
    public static void sub_003BE258(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3BE258, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    ctx->SetS32(3, (int)(ctx->GetU32(5) << 1));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
    ctx->SetS32(2, 1);
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(3));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(5));
    // Register 31 carries the return address that the callee hands to OnReturn, so it is set
    // immediately before every call.
    ctx->SetU64(31, 3924616);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
    sub_003BD250(ctx, ram);
    // This store must follow the call because the field receives sub_003BD250's register-2 result.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(2));
    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores register 5 into word +12, the field that sub_003BE258 fills and that sub_003BE2A8
    /// passes as the first argument to sub_003BFC60.
    /// </summary>
    public static void sub_003BE2A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3BE2A0, ctx, ram)) return;
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(5));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a piece of register 5 bytes with alignment register 6 from the record in register 4
    /// and returns its address, or whatever the block routine yields. Registers 17 and 18 keep the
    /// record and the size across calls.
    /// </summary>
    public static void sub_003BE2A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3BE2A8, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -64);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
    ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
    // The in-place path needs an unsigned size below the capacity at +16 and a signed alignment
    // below 17. Failing either test sends the request straight to sub_003BFC60.
    ctx->SetU64(2, (ctx->GetU64(18) < ctx->GetU64(5)) ? 1UL : 0UL);
    bool _cmp_3 = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetU64(2, (ctx->GetS64(6) < 17) ? 1UL : 0UL);
    if (!_cmp_3 && !(ctx->GetU64(2) == ctx->GetU64(0)))
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 20));
        ctx->SetS32(3, ctx->GetS32(6) + -1);
        // For a power-of-two alignment this rounds the used offset at +20 up to a multiple of it.
        // For example, offset 17 with alignment 8 gives (17 + 7) & ~7 = 24.
        ctx->SetU64(4, ~(ctx->GetU64(0) | ctx->GetU64(3)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetU64(6, ctx->GetU64(2) & ctx->GetU64(4));
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(18));
        // The compare is strict and signed, so a piece ending exactly at the capacity does not fit
        // here.
        ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(5)) ? 1UL : 0UL);
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // When the piece fits, the new end is stored at +20 and the result is the first word
            // of the node at +4 plus the aligned offset. With offset 24 and size 4, +20 becomes 28
            // and the base plus 24 is returned.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(4));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
        }
        else
        {
            // When the piece does not fit, a new block of the full capacity is requested with
            // alignment 16 and two zero arguments.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            ctx->SetS32(6, 16);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 3924800);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFC60(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            bool _cmp_83 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (!_cmp_83)
            {
                ctx->SetU64(31, 3924820);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DCF30(ctx, ram);
                // The new block is handed to sub_003DCF30 and +20 is set to the request size, so
                // the request sits at the start of that block. On a zero result +20 is left
                // unchanged.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(18));
            }
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
    }
    else
    {
        // Requests that are too large or too strictly aligned get a block of exactly their own
        // size with the caller's alignment. That block goes to sub_003DCED0, and +20 is not
        // touched.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 3924720);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool _cmp_34 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (!_cmp_34)
        {
            ctx->SetU64(31, 3924740);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DCED0(ctx, ram);
        }
        // Returns the new block, or zero when sub_003BFC60 returned zero.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 64);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Only the entry check runs before returning.
    /// </summary>
    public static void sub_003BE388(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3BE388, ctx, ram)) return;
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases the record in register 4. For each node in the chain that starts at +4, it calls
    /// sub_003BFF60 with word +12 and the node's first word. It then calls sub_003DD0C0 on the
    /// record and resets +20 to twice +16, so the next allocation starts a fresh block.
    /// </summary>
    public static void sub_003BE390(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3BE390, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -48);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
    if (!(ctx->GetU64(16) == ctx->GetU64(0)))
    {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        while (true)
        {
            ctx->SetU64(31, 3924928);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            sub_003BFF60(ctx, ram);
            // The next link at +4 is read only after sub_003BFF60 returns, and a zero link ends
            // the walk.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
    }
    ctx->SetU64(31, 3924952);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    sub_003DD0C0(ctx, ram);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    // With a capacity of 64 the offset becomes 128, the same value sub_003BE258 uses.
    ctx->SetS32(2, (int)(ctx->GetU32(2) << 1));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(2));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetS32(29, ctx->GetS32(29) + 48);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases and resets the record in register 4 the same way sub_003BE390 does. It then takes
    /// words +20, +16 and +12 from the record in register 5 and calls sub_003DD180 with both
    /// records.
    /// </summary>
    public static void sub_003BE3F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3BE3F8, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -64);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
    ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
    if (!(ctx->GetU64(16) == ctx->GetU64(0)))
    {
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        while (true)
        {
            ctx->SetU64(31, 3925032);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
            sub_003BFF60(ctx, ram);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }
    }
    ctx->SetU64(31, 3925056);
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    sub_003DD0C0(ctx, ram);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 16));
    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
    ctx->SetS32(2, (int)(ctx->GetU32(2) << 1));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(2));
    // The offset copied from the second record replaces the reset value just written.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(3));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(2));
    ctx->SetS32(2, (int)(ctx->GetU32(2) << 1));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(3));
    ctx->SetU64(31, 3925112);
    // The second record's offset is set to twice its own capacity, so a capacity of 32 gives 64.
    // Its next allocation starts a fresh block.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 20, ctx->GetU32(2));
    sub_003DD180(ctx, ram);
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 64);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003DD150 with the argument in register 4. Only when the result is nonzero does it
    /// call sub_003DCE68 with the argument and that result.
    /// </summary>
    public static void sub_003BE490(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3BE490, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(31, 3925156);
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    sub_003DD150(ctx, ram);
    bool _cmp_13 = ctx->GetU64(2) == ctx->GetU64(0);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    if (!_cmp_13)
    {
        ctx->SetU64(31, 3925172);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003DCE68(ctx, ram);
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets up the record in register 4 and returns its address. Word +0 gets the constant formed
    /// from 5242880 - 9288, the halfword at +4242 becomes 1, and words +4244 and +4248 are cleared.
    /// </summary>
    public static void sub_003BE4D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3BE4D8, ctx, ram)) return;
    ctx->SetS32(2, 5242880);
    ctx->SetS32(3, 255);
    ctx->SetS32(2, ctx->GetS32(2) + -9288);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
    ctx->SetS32(2, -1);
    ctx->SetS32(3, ctx->GetS32(3) + -1);
    bool _loop;
    do
    {
        _loop = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
    } while (_loop);
    ctx->SetS32(3, 1);
    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4242, (ushort)ctx->GetU32(3));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4248, ctx->GetU32(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4244, ctx->GetU32(0));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Stores the same constant into word +0 of the record in register 4, then finishes its pending
    /// callback through sub_003BE580. Only when bit 0 of register 5 is set does it also pass the
    /// record to sub_003BFF60, with sub_003BD250's result as the first argument.
    /// </summary>
    public static void sub_003BE520(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3BE520, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -48);
    ctx->SetS32(2, 5242880);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
    ctx->SetS32(2, ctx->GetS32(2) + -9288);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
    ctx->SetU64(31, 3925320);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
    sub_003BE580(ctx, ram);
    ctx->SetU64(16, ctx->GetU64(16) & 1);
    bool _cmp_37 = ctx->GetU64(16) == ctx->GetU64(0);
    // Register 16 is restored here for the path without calls, and again after the calls so the
    // caller's value is back on both paths.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    if (!_cmp_37)
    {
        ctx->SetU64(31, 3925340);
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 3925352);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    }
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 48);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Settles the record in register 4 and always returns 1. If word +4244 is nonzero, the address
    /// stored at +4236 is called with that word in register 4, and +4244 is then cleared. Either
    /// way the halfword at +4242 ends as 1.
    /// </summary>
    public static void sub_003BE580(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3BE580, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4244));
    bool _cmp_4 = ctx->GetU64(4) == ctx->GetU64(0);
    ctx->SetS32(2, 1);
    if (!_cmp_4)
    {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4236));
        {
            uint calleeAddr = ctx->GetU32(2);
            ctx->SetU64(31, 3925416);
            // The target comes from memory, so it goes through CallIndirect rather than a direct
            // call.
            RuntimeDispatcher.CallIndirect(calleeAddr, ctx, ram);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4244, ctx->GetU32(0));
        ctx->SetS32(2, 1);
    }
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 4242, (ushort)ctx->GetU32(2));
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003BFB58 with sub_003BD250's result, the original register-4 argument, and zero as
    /// the third argument.
    /// </summary>
    public static void sub_003BE5C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3BE5C8, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(31, 3925468);
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    sub_003BD250(ctx, ram);
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetU64(31, 3925484);
    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
    sub_003BFB58(ctx, ram);
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003BFF60 with sub_003BD250's result and the original register-4 argument. The same
    /// pair is used when bit 0 is set in sub_003BE520.
    /// </summary>
    public static void sub_003BE600(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3BE600, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(31, 3925524);
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    sub_003BD250(ctx, ram);
    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 3925536);
    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
    sub_003BFF60(ctx, ram);
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
