/*
 * Three guest routines run on the shared CPU context and guest RAM. Each one saves callee-saved
 * registers in a frame below register 29, works through fields of the object passed in register 4,
 * then restores the frame and hands the guest return address in register 31 to
 * RuntimeDispatcher.OnReturn. sub_001B5578 walks a chain of objects, each reached by an indirect
 * call, until a query with argument 15 succeeds or the chain comes back to its start. sub_001B5628
 * resizes an array of 4-byte elements held at offsets 0x15C–0x164 to a count left in a stack word
 * by sub_001DF0D0, then picks a follow-up path from its third argument. sub_001B57D8 searches two
 * pointer arrays for the lowest 16-bit identifier from 1 to 9999 that neither array uses.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled functions. Each static method is one PS2 function.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    // sub_001B5578 — 0x001B5578
    public static void sub_001B5578(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true for this guest address, the method returns at once, before
        // any frame setup, so no register or memory is changed here.
        if (RuntimeDispatcher.CheckEntry(0x001B5578u, ctx, ram)) return;
        // Opens a 48-byte frame. s0 and s1 (registers 16 and 17) are saved as 128-bit quads at
        // +0x20 and +0x10, the return address at +0, and the same offsets are read back at the
        // end.
        ctx->SetS32(29, ctx->GetS32(29) + -48); // -0x0030
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0020u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0010u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 17 keeps the starting object for the whole walk. Register 16 is the current
        // object and is compared with 17 to detect a full cycle.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // move
        ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0)); // move
        // Before every outgoing call, register 31 is loaded with the guest address that follows
        // the call, so the callee's OnReturn receives the link value it expects.
        ctx->SetU64(31, 0x001B5598u);
        // sub_0019ECD0 gets the word at +0xEC of the object. Its register-2 result serves as a
        // base whose first word points to a table.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)0x00EC)); // lw
        sub_0019ECD0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
        ctx->SetS32(5, 15); // 0x000F
        // In that table, the signed halfword at +0x70 is an adjustment added to the base and the
        // word at +0x74 is the call target. The target is captured before register 4 is rewritten,
        // and 15 goes in register 5.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)0x0070)); // lh
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)0x0074)); // lw
        uint _addr_001B55F0 = ctx->GetU32(6); // move
        ctx->SetU64(31, 0x001B55B0u);
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4)); // addu
        // The result returned for the starting object is never examined, because register 2 is
        // overwritten inside the loop before any test.
        RuntimeDispatcher.CallIndirect(_addr_001B55F0, ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)0x013C)); // lw
        // Each pass takes the link at +0x13C of the current object, or the link at +0x140 when
        // that one is zero. It asks the link for the next object through another table call: the
        // table is at +0x50, with the halfword adjustment at +8 and the target at +0xC.
        while (true)
        {
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)0x0140)); // lw
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)(int)0x0050)); // lw
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)0x0008)); // lh
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)0x000C)); // lw
            uint _addr_001B556C = ctx->GetU32(2); // move
            ctx->SetU64(31, 0x001B55D4u);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); // addu
            RuntimeDispatcher.CallIndirect(_addr_001B556C, ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // move
            // The comparison is captured before register 2 is cleared to 0, which is the result
            // returned when the walk comes back to the starting object.
            bool reachedStart = ctx->GetU64(16) == ctx->GetU64(17);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move
            if (reachedStart) break;
            ctx->SetU64(31, 0x001B55E8u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)0x00EC)); // lw
            sub_0019ECD0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
            ctx->SetS32(5, 15); // 0x000F
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)(int)0x0070)); // lh
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)(int)0x0074)); // lw
            uint _addr_001B56C0 = ctx->GetU32(6); // move
            ctx->SetU64(31, 0x001B5600u);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4)); // addu
            RuntimeDispatcher.CallIndirect(_addr_001B56C0, ctx, ram);
            // Only the low 16 bits of the query result count, since shifting left by 16 discards
            // the rest. A result of 0x00010000 becomes 0 and the walk continues; a result of
            // 0x00000001 stops it.
            ctx->SetS32(2, (int)ctx->GetU32(2) << 16); // sll
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // A match returns the current object itself in register 2.
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // move
                break;
            }
            // The next link is read from the object just tested, and the loop repeats.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)0x013C)); // lw
        }
        // Registers are restored from the save layout and the frame is popped before OnReturn
        // hands control to the guest address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)0x0020)); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x0010u)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 48); // 0x0030
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001B5628 — 0x001B5628
    public static void sub_001B5628(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001B5628u, ctx, ram)) return;
        // Opens a 128-byte frame. s0–s5 are saved as 128-bit quads from +0x70 down to +0x20 and
        // the return address at +0x10; the words at +0, +4 and +8 are scratch slots used below.
        ctx->SetS32(29, ctx->GetS32(29) + -128); // -0x0080
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0060u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0050u, ctx->GetVec(18));
        // Register 17 holds the object, 20 the second argument and 18 the third. Because these are
        // saved registers, the copies survive the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0030u, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0)); // move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0070u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0040u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0020u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x0010u, ctx->GetU64(31));
        ctx->SetU64(31, 0x001B5658u);
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0)); // move
        // sub_002004D8 is called with the three arguments exactly as received.
        sub_002004D8(ctx, ram);
        // A signed third argument below 15 skips everything else. Values 15–37 take the
        // repeated-call path at the end, and 38 or more call sub_001B7508 instead.
        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 15L ? 1 : 0)); // slti
        bool skip = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)0x0070)); // lq
        if (!skip)
        {
            // Offsets 0x15C, 0x160 and 0x164 of the object hold the start, end and limit of an
            // array of 4-byte elements. Register 16, and later 19, points at that triple.
            ctx->SetS32(16, ctx->GetS32(17) + 348); // 0x015C
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)0x015C)); // lw
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)0x0004)); // lw
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // move
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0)); // move
            ctx->SetS32(6, 1);
            // The current element count is (end - start) >> 2. For example, start 0x1000 and end
            // 0x100C give 3.
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3)); // subu
            ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0)); // move
            ctx->SetS32(2, ctx->GetS32(2) >> 2); // sra
            ctx->SetU64(21, (ulong)(ctx->GetS64(18) < 38L ? 1 : 0)); // slti
            ctx->SetU64(31, 0x001B5694u);
            // The count is stored in the scratch word at sp+0, and that address is passed to
            // sub_001DF0D0 with 1. Whatever word sits there after the call becomes the target
            // count N.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2)); // sw
            sub_001DF0D0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)0x0004)); // lw
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)0x015C)); // lw
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4)); // subu
            ctx->SetS32(2, ctx->GetS32(2) >> 2); // sra
            // N is compared unsigned with the current count. When the array is longer than N, its
            // end pointer moves back 4 bytes at a time until the count equals N; the removed
            // elements are left as they are.
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1 : 0)); // sltu + extsw
            bool withinCount = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); // move
            if (!withinCount)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)(int)0x0004)); // lw
                while (true)
                {
                    ctx->SetS32(2, ctx->GetS32(2) + -4); // 0xFFFFFFFC
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)(int)0x0004, ctx->GetU32(2)); // sw
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)0x015C)); // lw
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4)); // subu
                    ctx->SetS32(2, ctx->GetS32(2) >> 2); // sra
                    ctx->SetU64(3, (ulong)(ctx->GetU64(3) < ctx->GetU64(2) ? 1 : 0)); // sltu + extsw
                    if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + (uint)(int)0x0004)); // lw
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)0x015C)); // lw
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)(int)0x0004)); // lw
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // move
            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2)); // subu
            ctx->SetS32(3, ctx->GetS32(3) >> 2); // sra
            // When the array is shorter than N, it grows one element at a time until the count
            // reaches N. For example, count 1 and N 3 take two passes.
            ctx->SetU64(3, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu + extsw
            bool filled = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0)); // move
            if (!filled)
            {
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0)); // move
                ctx->SetS32(18, ctx->GetS32(29) + 4);
                bool again;
                do
                {
                    // The zero word at sp+4 is the value appended. If end is below the limit at
                    // +0x164, the word is written at the old end through FPU register 0 and end
                    // advances by 4. Otherwise sub_0019BAB0 receives the array, the current end
                    // and sp+4.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)0x0004)); // lw
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)(int)0x0008)); // lw
                    ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0)); // sltu + extsw
                    bool full = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)0x0004, ctx->GetU32(0)); // sw
                    if (!full)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)0x0160)); // lw
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x0004u)); // lwc1
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0)); // move
                        ctx->SetS32(2, ctx->GetS32(2) + 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)(int)0x0160, ctx->GetU32(2)); // sw
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0)); // swc1
                    }
                    else
                    {
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0)); // move
                        ctx->SetU64(31, 0x001B5744u);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0)); // move
                        sub_0019BAB0(ctx, ram);
                    }
                    // The count is recomputed from memory on each pass, since either append path
                    // changes the array's end.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)0x015C)); // lw
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)(int)0x0004)); // lw
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // move
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2)); // subu
                    ctx->SetS32(3, ctx->GetS32(3) >> 2); // sra
                    ctx->SetU64(3, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0)); // sltu + extsw
                    again = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0)); // move
                } while (again);
            }
            // Register 21 holds the result of comparing the third argument with 38; zero there
            // means 38 or more.
            if (ctx->GetU64(21) == ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x001B5778u);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // move
                // On this path only the object's second argument is passed, in register 4.
                sub_001B7508(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)0x0070)); // lq
            }
            else
            {
                // N is treated as signed here, so zero or a negative value skips the loop.
                bool none = ctx->GetS64(6) <= 0L;
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // move
                if (!none)
                {
                    // sub_001DF0D0 is called N more times, with the scratch word at sp+8 cleared
                    // before each call. N is reread from sp+0 on each pass and register 16 counts
                    // the calls; for example, N=2 gives two calls.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)0x0008, ctx->GetU32(0)); // sw
                    while (true)
                    {
                        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0)); // move
                        ctx->SetS32(5, ctx->GetS32(29) + 8);
                        ctx->SetU64(31, 0x001B57A0u);
                        ctx->SetS32(6, 1);
                        sub_001DF0D0(ctx, ram);
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))); // lw
                        ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0)); // slt
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)(int)0x0008, ctx->GetU32(0)); // sw
                    }
                }
                // s0 is restored separately in each branch, so both paths reach the shared restore
                // below with register 16 intact.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)0x0070)); // lq
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)0x0060)); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)0x0050)); // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)0x0040)); // lq
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)0x0030)); // lq
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)0x0020)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x0010u)); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 128); // 0x0080
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_001B57D8 — 0x001B57D8
    public static void sub_001B57D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001B57D8u, ctx, ram)) return;
        // Same frame shape as above, with s6 added at +0x10 and the return address at +0.
        ctx->SetS32(29, ctx->GetS32(29) + -128); // -0x0080
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0060u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0050u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0040u, ctx->GetVec(19));
        // Register 18 is the candidate identifier, starting at 1. Register 21 holds the next
        // candidate in its upper 16 bits (0x20000 means 2), and register 22 holds the step
        // 0x10000.
        ctx->SetS32(18, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0030u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0020u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0010u, ctx->GetVec(22));
        ctx->SetS32(21, 131072);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x0070u, ctx->GetVec(16));
        ctx->SetS32(22, 65536); // 0x00010000
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)0x2054)); // lw
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)0x2050)); // lw
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)0x2064)); // lw
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)0x2060)); // lw
        // Both element counts are (end - start) >> 2 of the arrays at 0x2050/0x2054 and
        // 0x2060/0x2064. They are read once before the search; only the start pointers are reread
        // later.
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5)); // subu
        ctx->SetS32(20, ctx->GetS32(3) >> 2); // sra
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4)); // subu
        ctx->SetS32(19, ctx->GetS32(2) >> 2); // sra
        while (true)
        {
            bool matched = false;
            // A count of zero or less skips the scan of that array.
            bool firstEmpty = ctx->GetS64(20) <= 0L;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // move
            if (!firstEmpty)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)0x2050)); // lw
                while (true)
                {
                    // Element i sits at start + 4*i. The pointer stored there, plus 0x84, is
                    // passed to sub_00215868 along with 6, and the signed halfword at the address
                    // it returns is compared with the candidate.
                    ctx->SetS32(3, (int)ctx->GetU32(16) << 2); // sll
                    ctx->SetS32(5, 6);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
                    ctx->SetU64(31, 0x001B5858u);
                    ctx->SetS32(4, ctx->GetS32(4) + 132); // 0x0084
                    sub_00215868(ctx, ram);
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))); // lh
                    bool same = ctx->GetU64(3) == ctx->GetU64(18);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    if (same)
                    {
                        matched = true;
                        break;
                    }
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(20) ? 1 : 0)); // slt
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    // The start pointer is reloaded because the call's result overwrote register
                    // 2.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)0x2050)); // lw
                }
            }
            // The second array is scanned only if no element of the first array carried this
            // candidate.
            if (!matched)
            {
                bool secondEmpty = ctx->GetS64(19) <= 0L;
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0)); // move
                if (!secondEmpty)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)0x2060)); // lw
                    while (true)
                    {
                        ctx->SetS32(3, (int)ctx->GetU32(16) << 2); // sll
                        ctx->SetS32(5, 6);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3)); // addu
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))); // lw
                        ctx->SetU64(31, 0x001B5898u);
                        ctx->SetS32(4, ctx->GetS32(4) + 132); // 0x0084
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))); // lh
                        bool same = ctx->GetU64(3) == ctx->GetU64(18);
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        if (same)
                        {
                            matched = true;
                            break;
                        }
                        ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(19) ? 1 : 0)); // slt
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)(int)0x2060)); // lw
                    }
                }
            }
            // A candidate found in neither array is returned in register 2.
            if (!matched)
            {
                ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0)); // move
                break;
            }
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0)); // move
            // The next candidate is the upper half of register 21, which then advances by 0x10000.
            // For example, once 1 is taken, 0x20000 >> 16 gives 2 and register 21 becomes 0x30000.
            ctx->SetS32(18, ctx->GetS32(2) >> 16);
            // The search stops with 0 once the next candidate would reach 10000, so 9999 is the
            // last value tested.
            ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 10000L ? 1 : 0)); // slti
            bool more = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(21, ctx->GetS32(21) + ctx->GetS32(22));
            if (!more)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // move
                break;
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)0x0070)); // lq
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)0x0060)); // lq
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)0x0050)); // lq
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)0x0040)); // lq
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)0x0030)); // lq
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)0x0020)); // lq
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)(int)0x0010)); // lq
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 128); // 0x0080
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
