/*
 * Every function here takes an object address in register 4 and a flag word in register 5, stores
 * a fixed 32-bit value into one field of that object, and calls sub_003C0480 with the object only
 * when bit 0 of the flag is set. The longer functions first walk begin/end word pairs held in the
 * object and pass each non-zero begin word to sub_003C0540, or call other routines on embedded
 * members. Register 29 is the stack pointer: each frame is carved from it, register 31 and any of
 * registers 16 to 20 in use are saved there, and all are restored before
 * RuntimeDispatcher.OnReturn receives register 31.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Stores 4915200 + 5872 = 4921072 at offset 8 of the object in register 4; sub_00177968 and
    /// sub_00177D20 have the same body and differ only in their entry and resume addresses.
    /// </summary>
    public static unsafe void sub_00177908(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry, the function returns at once
        // without touching the stack or the object.
        if (RuntimeDispatcher.CheckEntry(0x177908, ctx, ram)) return;
        // Opens a 16-byte frame whose first 8 bytes keep register 31, so the return address
        // survives the nested call below.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 5872);
        // Only bit 0 of register 5 decides the call: a flag of 2 skips it and a flag of 3 makes
        // it.
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        var b = ctx->GetU64(5) == ctx->GetU64(0);
        // The store comes before the optional call, so sub_003C0480 sees the new value at offset
        // 8; register 4 is left unchanged and becomes that call's object argument.
        Write32(ctx, ram, (uint)((int)ctx->GetU32(4) + 8), ctx->GetU32(2));
        if (!b)
        {
            // Register 31 is set to this call site's resume address before the callee runs; the
            // copy saved in the frame is what gets restored afterwards.
            ctx->SetU64(31, 0x17792C);
            sub_003C0480(ctx, ram);
        }
        // Register 31 must be reloaded before the frame is released, because the load addresses
        // the frame through register 29.
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same shape as sub_00177908 but writes 4915200 + 5848 = 4921048 at offset 16; sub_00177998,
    /// sub_00177A60 and sub_00177BC8 share this body.
    /// </summary>
    public static unsafe void sub_00177938(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177938, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 5848);
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        var b = ctx->GetU64(5) == ctx->GetU64(0);
        Write32(ctx, ram, (uint)((int)ctx->GetU32(4) + 16), ctx->GetU32(2));
        if (!b)
        {
            ctx->SetU64(31, 0x17795C);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Identical to sub_00177908 apart from its entry and resume addresses.
    /// </summary>
    public static unsafe void sub_00177968(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177968, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 5872);
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        var b = ctx->GetU64(5) == ctx->GetU64(0);
        Write32(ctx, ram, (uint)((int)ctx->GetU32(4) + 8), ctx->GetU32(2));
        if (!b)
        {
            ctx->SetU64(31, 0x17798C);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Identical to sub_00177938 apart from its entry and resume addresses.
    /// </summary>
    public static unsafe void sub_00177998(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177998, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 5848);
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        var b = ctx->GetU64(5) == ctx->GetU64(0);
        Write32(ctx, ram, (uint)((int)ctx->GetU32(4) + 16), ctx->GetU32(2));
        if (!b)
        {
            ctx->SetU64(31, 0x1779BC);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Walks the begin/end pair at offsets 24 and 28 of the object and passes a non-zero begin word
    /// to sub_003C0540. It then finishes like sub_00177908: it stores 4921072 at offset 8 and calls
    /// sub_003C0480 when bit 0 of register 5 is set.
    /// </summary>
    public static unsafe void sub_001779C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x1779C8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Registers 16 and 17 are saved as full 128-bit values because they are overwritten below
        // and must reach the caller intact.
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Adding register 0 copies the value. Register 16 keeps the object and register 17 the
        // flag word, since registers 4 and 5 are reused for other values below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // Register 4 holds the address of the pair, not its contents, so the begin word can be
        // read again after the walk.
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 24));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24));
        ctx->SetS32(5, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 4)));
        // This is an unsigned compare: when begin is not below end, the walk is skipped entirely.
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4)));
        }
        else
        {
            // Steps in 8-byte strides and tests before each step. With begin 0x1000 and end
            // 0x1010, the tests see 0x1008 (true) and then 0x1010 (false), leaving register 3 at
            // 0x1018 and register 2 at 0.
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            bool again;
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                again = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            } while (again);
            // Both branches reload the begin word from offset 24, so the code that follows sees it
            // whether or not the walk ran.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4)));
        }
        // A zero begin word skips sub_003C0540.
        var b = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 4915200);
        if (!b)
        {
            ctx->SetU64(31, 0x177A2C);
            sub_003C0540(ctx, ram);
            // Register 2 is reloaded after the call so the stored value does not depend on what
            // the callee leaves there.
            ctx->SetS32(2, 4915200);
        }
        // Uses the copy in register 17, because register 5 was replaced by the end word above.
        ctx->SetU64(3, ctx->GetU64(17) & 1);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 5872));
        var b2 = ctx->GetU64(3) == ctx->GetU64(0);
        Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 8), ctx->GetU32(2));
        if (!b2)
        {
            ctx->SetU64(31, 0x177A48);
            // Register 4 must be reset to the object here, since it last held the begin word.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    public static unsafe void sub_00177A60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177A60, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 5848);
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        var b = ctx->GetU64(5) == ctx->GetU64(0);
        Write32(ctx, ram, (uint)((int)ctx->GetU32(4) + 16), ctx->GetU32(2));
        if (!b)
        {
            ctx->SetU64(31, 0x177A84);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Keeps only bit 0 of register 2, then continues straight into sub_00177A98 with the same
    /// context. There is no OnReturn here; the exit goes through sub_00177A98.
    /// </summary>
    public static unsafe void sub_00177A90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177A90, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(2) & 1);
        sub_00177A98(ctx, ram);
    }
    /// <summary>
    /// Handles three begin/end pairs, at offsets 56, 40 and 24 in that order. Each is walked and
    /// its non-zero begin word is passed to sub_003C0540. It then stores 4921072 at offset 8 and
    /// calls sub_003C0480 when bit 0 of register 5 is set.
    /// </summary>
    public static unsafe void sub_00177A98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177A98, ctx, ram)) return;
        // Opens a 64-byte frame with a 16-byte slot each for registers 16, 17 and 18 above the
        // saved register 31.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 56));
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 56));
        ctx->SetS32(5, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 4)));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4)));
        }
        else
        {
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            bool again;
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                again = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            } while (again);
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4)));
        }
        // On both paths register 4 becomes object + 40. The calling path sets it after
        // sub_003C0540 returns, because the call needed register 4 for the begin word.
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 40));
        }
        else
        {
            ctx->SetU64(31, 0x177AFC);
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 40));
        }
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 40));
        ctx->SetS32(5, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(4) + 4)));
        // The flag bit moves to register 18 because register 17 is about to be reused for the
        // address of the third pair (object + 24).
        ctx->SetU64(18, ctx->GetU64(17) & 1);
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
        var b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(17, (int)(ctx->GetS32(16) + 24));
        if (!b)
        {
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            bool again;
            do
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(5) ? 1UL : 0UL);
                again = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            } while (again);
        }
        // Register 4 still holds object + 40, so this reads the second pair's begin word.
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(4)));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24));
        }
        else
        {
            ctx->SetU64(31, 0x177B4C);
            sub_003C0540(ctx, ram);
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 24));
        }
        // Reads the end word through register 17, that is, object + 28.
        ctx->SetS32(4, (int)Read32(ctx, ram, (uint)((int)ctx->GetU32(17) + 4)));
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17)));
        }
        else
        {
            // This walk breaks before stepping. With begin 0x1000 and end 0x1010, register 3 stops
            // at 0x1010, whereas the do-while walks above end 8 bytes further.
            ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            while (true)
            {
                ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, (int)(ctx->GetS32(3) + 8));
            }
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17)));
        }
        var b2 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 4915200);
        if (!b2)
        {
            ctx->SetU64(31, 0x177B94);
            sub_003C0540(ctx, ram);
            ctx->SetS32(2, 4915200);
        }
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 5872));
        // Tests the flag saved in register 18, captured before any of the three sub_003C0540
        // calls.
        var b3 = ctx->GetU64(18) == ctx->GetU64(0);
        Write32(ctx, ram, (uint)((int)ctx->GetU32(16) + 8), ctx->GetU32(2));
        if (!b3)
        {
            ctx->SetU64(31, 0x177BAC);
            // Register 4 is reset to the object, since it last held the third begin word.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same body as sub_00177938: it writes 4921048 at offset 16, then calls sub_003C0480 when bit
    /// 0 of register 5 is set.
    /// </summary>
    public static unsafe void sub_00177BC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177BC8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 5848);
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        var b = ctx->GetU64(5) == ctx->GetU64(0);
        Write32(ctx, ram, (uint)((int)ctx->GetU32(4) + 16), ctx->GetU32(2));
        if (!b)
        {
            ctx->SetU64(31, 0x177BEC);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Writes 4915200 + 2912 = 4918112 at offset 76, then calls sub_0017C000 with the object and
    /// flag still in registers 4 and 5. Next it runs sub_00248BE0 over the range at offsets 48 and
    /// 52, passes the begin word to sub_003C0540, and calls sub_003DD0C0 on the members at offsets
    /// 36, 24, 12 and 0.
    /// </summary>
    public static unsafe void sub_00177C20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177C20, ctx, ram)) return;
        // A 96-byte frame holds registers 16 to 20 in 16-byte slots from offset 80 down to 16,
        // with register 31 at offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(2, 4915200);
        Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 2912);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(20));
        ctx->SetS32(19, (int)(ctx->GetS32(17) + 48));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 0x177C58);
        // The store at offset 76 comes before sub_0017C000, which therefore sees the new value.
        Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 76), ctx->GetU32(2));
        sub_0017C000(ctx, ram);
        // Begin and end are kept in registers 16 and 18 so they survive each call in the loop.
        ctx->SetS32(18, (int)Read32(ctx, ram, ctx->GetU32(19) + 4));
        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(17) + 48));
        ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(18) ? 1UL : 0UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(19)));
        }
        else
        {
            // Calls sub_00248BE0 once per 3-byte step, with the current position in register 4 and
            // 2 in register 5. Begin 100 and end 106 give calls at 100 and 103; end 104 gives the
            // same two calls, because 103 is still below 104.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            while (true)
            {
                ctx->SetU64(31, 0x177C78);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                ctx->SetS32(16, (int)(ctx->GetS32(16) + 3));
                ctx->SetU64(2, ctx->GetU64(16) < ctx->GetU64(18) ? 1UL : 0UL);
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
            // The begin word is read again from offset 48 rather than taken from register 16,
            // which by now points past the range.
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(19)));
        }
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x177C9C);
            sub_003C0540(ctx, ram);
        }
        // The four sub_003DD0C0 calls run from the highest member offset down to the object
        // itself, with register 4 set fresh for each.
        ctx->SetU64(31, 0x177CA4);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 36));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(31, 0x177CAC);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 24));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(31, 0x177CB4);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 12));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(31, 0x177CBC);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        // The flag bit comes from register 20, the copy of register 5 made on entry.
        ctx->SetU64(2, ctx->GetU64(20) & 1);
        var b2 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 16 is restored before the test and again after sub_003C0480, so it holds the
        // saved value on both paths.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80));
        if (!b2)
        {
            ctx->SetU64(31, 0x177CD0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 80));
        }
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same shape as sub_00177908 but stores 4915200 + 2888 = 4918088 at offset 8.
    /// </summary>
    public static unsafe void sub_00177CF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177CF0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 2888);
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        var b = ctx->GetU64(5) == ctx->GetU64(0);
        Write32(ctx, ram, (uint)((int)ctx->GetU32(4) + 8), ctx->GetU32(2));
        if (!b)
        {
            ctx->SetU64(31, 0x177D14);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same body as sub_00177908: it stores 4921072 at offset 8.
    /// </summary>
    public static unsafe void sub_00177D20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177D20, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4915200);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, ctx->GetS32(2) + 5872);
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        var b = ctx->GetU64(5) == ctx->GetU64(0);
        Write32(ctx, ram, (uint)((int)ctx->GetU32(4) + 8), ctx->GetU32(2));
        if (!b)
        {
            ctx->SetU64(31, 0x177D44);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_00248BE0 on object + 64 with 2 in register 5, then stores 4921048 at offset 16 and
    /// calls sub_003C0480 when bit 0 of the flag is set.
    /// </summary>
    public static unsafe void sub_00177D50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x177D50, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Here register 16 keeps the flag and register 17 the object, the reverse of the
        // assignment in sub_001779C8.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 64));
        ctx->SetU64(31, 0x177D74);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(2, 4915200);
        // The flag is masked only after sub_00248BE0 returns, using the copy in register 16.
        ctx->SetU64(16, ctx->GetU64(16) & 1);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 5848));
        var b = ctx->GetU64(16) == ctx->GetU64(0);
        Write32(ctx, ram, (uint)((int)ctx->GetU32(17) + 16), ctx->GetU32(2));
        if (!b)
        {
            ctx->SetU64(31, 0x177D90);
            // Register 4 is reloaded with the object because the earlier call was given object +
            // 64.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
