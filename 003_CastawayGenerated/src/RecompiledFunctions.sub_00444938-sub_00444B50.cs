/*
 * Implements three MIPS routines that operate on one object whose address arrives in r4, passing
 * every value through CpuContext registers and emulated RAM. sub_00444940 releases the words at
 * +184, +188, +172 and +176 through sub_003BFF60. It then refills them from sub_003BFB58 using
 * byte counts kept at +192 (twice r6) and +180 (r5), zeroes the new arrays, and calls sub_0040A420
 * once per 32-byte entry of the table at +76. sub_00444B50 writes the object in r5 into slot r6 of
 * the +172 array when both objects hold the same word at +80. If a different object was in that
 * slot, it first hands that object to sub_00454130, then calls sub_0040A4A0 per entry and returns
 * 1, or 0 on rejection. sub_00444938 raises the stack pointer by 400 and continues straight into
 * sub_00444940.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 MIPS functions translated to C#.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled from MIPS at 0x00444938
    /// </summary>
    public static void sub_00444938(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped entirely, so nothing below runs for
        // that call.
        if (RuntimeDispatcher.CheckEntry(0x00444938, ctx, ram)) return;
        // Releases 400 bytes of the caller's frame before continuing. r31 is left untouched, so
        // the OnReturn inside sub_00444940 returns to whatever r31 held on entry here.
        ctx->SetS32(29, ctx->GetS32(29) + 400);
        {
            sub_00444940(ctx, ram);
        }
        return;
    }

    /// <summary>
    /// Recompiled from MIPS at 0x00444940
    /// </summary>
    public static void sub_00444940(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, leaving registers and memory
        // unchanged.
        if (RuntimeDispatcher.CheckEntry(0x00444940, ctx, ram)) return;
        // Opens a 96-byte frame: r31 goes at offset 0, and r20, r19, r18, r17 and r16 go at 16,
        // 32, 48, 64 and 80. The same offsets are read back at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+64, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32, ctx->GetVec(19));
        // r17 keeps the object address and r19 keeps the r6 argument because r4 and r6 are
        // overwritten by every call below.
        ctx->SetU64(17, ctx->GetU64(4) + 0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + 0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+48, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Each of the four fields at +184, +188, +172 and +176 gets the same treatment when
        // nonzero. sub_003BD250 is called, its r2 result goes in r4, the old field value goes in
        // r5, sub_003BFF60 is called, and the field is set to zero. A zero field skips both calls.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184));
        {
            var cond = ctx->GetU64(2) == ctx->GetU64(0);
            // Copies r5 into r20 on both paths, before the branch, so the second count survives
            // the calls below.
            ctx->SetU64(20, ctx->GetU64(5) + 0);
            if (!cond)
            {
                ctx->SetU64(31, 0x00444978); // sub_003bd250
                sub_003BD250(ctx, ram);
                // The field is read again after sub_003BD250 because r5 is not preserved across
                // that call.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184));
                ctx->SetU64(31, 0x00444984);
                ctx->SetU64(4, ctx->GetU64(2) + 0);
                sub_003BFF60(ctx, ram);
                // Clearing the field keeps a later pass from handing the same value to
                // sub_003BFF60 twice.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184, ctx->GetU32(0));
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188));
        {
            var cond = ctx->GetU64(2) == ctx->GetU64(0);
            if (!cond)
            {
                ctx->SetU64(31, 0x0044499C); // sub_003bd250
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188));
                ctx->SetU64(31, 0x004449A8);
                ctx->SetU64(4, ctx->GetU64(2) + 0);
                sub_003BFF60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 188, ctx->GetU32(0));
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172));
        {
            var cond = ctx->GetU64(2) == ctx->GetU64(0);
            if (!cond)
            {
                ctx->SetU64(31, 0x004449C0); // sub_003bd250
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172));
                ctx->SetU64(31, 0x004449CC);
                ctx->SetU64(4, ctx->GetU64(2) + 0);
                sub_003BFF60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172, ctx->GetU32(0));
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176));
        {
            var cond = ctx->GetU64(2) == ctx->GetU64(0);
            // Computes r6 times two as the count for +192. It is redone after the call because
            // sub_003BFF60 may overwrite r2.
            ctx->SetS32(2, (int)ctx->GetU32(19) << 1);
            if (!cond)
            {
                ctx->SetU64(31, 0x004449E4); // sub_003bd250
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176));
                ctx->SetU64(31, 0x004449F0);
                ctx->SetU64(4, ctx->GetU64(2) + 0);
                sub_003BFF60(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176, ctx->GetU32(0));
                ctx->SetS32(2, (int)ctx->GetU32(19) << 1);
            }
        }
        // r18 points at +76, so r18+4 (object +80) is the entry count the final loop reads.
        ctx->SetS32(18, ctx->GetS32(17) + 76);
        ctx->SetU64(31, 0x00444A04); // sub_003bd250
        // Only the low byte is kept. For example, r6 = 5 gives 10, while r6 = 200 gives 400, which
        // is stored as 144.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 192, (byte)ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        // The count is read back from memory as an unsigned byte, so r5 holds the truncated value.
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 192));
        ctx->SetU64(4, ctx->GetU64(2) + 0);
        ctx->SetU64(6, ctx->GetU64(0) + 0);
        ctx->SetU64(31, 0x00444A18);
        // Passes count times four in r5 with r6 = 0. A count of 10 passes 40.
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
        sub_003BFB58(ctx, ram);
        ctx->SetU64(31, 0x00444A20); // sub_003bd250
        // Stores the result of the previous sub_003BFB58 call at +184 before the next call
        // overwrites r2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184, ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 192));
        ctx->SetU64(4, ctx->GetU64(2) + 0);
        ctx->SetU64(6, ctx->GetU64(0) + 0);
        ctx->SetU64(31, 0x00444A34);
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
        sub_003BFB58(ctx, ram);
        // The r5 argument is kept only as a byte at +180 and sizes the +172 and +176 arrays the
        // same way.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 180, (byte)ctx->GetU32(20));
        ctx->SetU64(31, 0x00444A40); // sub_003bd250
        // Stores the second +192-sized result at +188, just before the next call replaces r2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 188, ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 180));
        ctx->SetU64(4, ctx->GetU64(2) + 0);
        ctx->SetU64(6, ctx->GetU64(0) + 0);
        ctx->SetU64(31, 0x00444A54);
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
        sub_003BFB58(ctx, ram);
        ctx->SetU64(31, 0x00444A5C); // sub_003bd250
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172, ctx->GetU32(2));
        sub_003BD250(ctx, ram);
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 180));
        ctx->SetU64(4, ctx->GetU64(2) + 0);
        ctx->SetU64(6, ctx->GetU64(0) + 0);
        ctx->SetU64(31, 0x00444A70);
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2);
        sub_003BFB58(ctx, ram);
        // r3 holds the +192 count and r5 is reset to zero as the index. A zero count skips the
        // clearing loop.
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 192));
        ctx->SetU64(5, ctx->GetU64(0) + 0);
        {
            var cond = ctx->GetU64(3) == ctx->GetU64(0);
            // Stores the last sub_003BFB58 result at +176 before either loop runs.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176, ctx->GetU32(2));
            if (!cond)
            {
                // The loop runs while the index is below the count. It writes zero at index*4 in
                // both the +184 array and the +188 array. For a count of 3 it clears offsets 0, 4
                // and 8 in each array.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184));
                while (true)
                {
                    ctx->SetS32(4, (int)ctx->GetU32(5) << 2);
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                    // Both array pointers and the count are fetched from the object on every pass,
                    // not kept in registers.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 188));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 192));
                    // A signed comparison is enough because the count is zero-extended from a
                    // byte, so it is always between 0 and 255.
                    ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1u : 0u);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 184));
                }
            }
        }
        // Runs the same zeroing pass for the +172 and +176 arrays, using the byte at +180 as the
        // count.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 180));
        {
            var cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + 0);
            if (!cond)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172));
                while (true)
                {
                    ctx->SetS32(4, (int)ctx->GetU32(5) << 2);
                    ctx->SetS32(5, ctx->GetS32(5) + 1);
                    ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176));
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 180));
                    ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1u : 0u);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172));
                }
            }
        }
        // The word at +80 is signed. A count of zero or below skips the loop, and r16 starts at
        // zero as the index.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        {
            var cond = ctx->GetS64(2) <= 0;
            ctx->SetU64(16, ctx->GetU64(0) + 0);
            if (!cond)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                while (true)
                {
                    // Entries are 32 bytes, so entry i is at the +76 base plus i shifted left by
                    // 5. Entry 3 is at base + 96.
                    ctx->SetS32(4, (int)ctx->GetU32(16) << 5);
                    ctx->SetU64(5, ctx->GetU64(20) + 0);
                    ctx->SetU64(6, ctx->GetU64(19) + 0);
                    ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetU64(31, 0x00444B20); // sub_0040a420
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    // Each call receives the entry address in r4, the original r5 argument in r5,
                    // and the original r6 argument in r6.
                    sub_0040A420(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                    // Both the count and the +76 base are read again after the call, so any change
                    // sub_0040A420 makes to them affects the rest of the loop.
                    ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1u : 0u);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                }
            }
        }
        // Restores the saved registers from the offsets used at entry, then removes the 96-byte
        // frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        // Hands control back through the dispatcher using the restored r31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Recompiled from MIPS at 0x00444B50
    /// </summary>
    public static void sub_00444B50(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped and r2 is not set.
        if (RuntimeDispatcher.CheckEntry(0x00444B50, ctx, ram)) return;
        // Opens a 112-byte frame with r31 at offset 0 and r21 through r16 at offsets 16 through
        // 96.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+48, ctx->GetVec(19));
        // r17 keeps the target object, r20 keeps the object to insert, and r19 keeps the slot
        // index.
        ctx->SetU64(17, ctx->GetU64(4) + 0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(6) + 0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+96, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + 0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16, ctx->GetVec(21));
        var matched = false;
        {
            // A negative index fails at once, leaving matched false, so the routine returns 0.
            var cond = ctx->GetS64(19) < 0;
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            if (!cond)
            {
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 180));
                // The index is accepted when it is at most the byte at +180. Equal is allowed, so
                // with a count of 4 the indices 0 through 4 pass.
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(19) ? 1u : 0u);
                var inRange = ctx->GetU64(2) == ctx->GetU64(0);
                // Sets r2 to 0 on this path before the branch, so a rejection already returns
                // zero.
                ctx->SetU64(2, ctx->GetU64(0) + 0);
                if (inRange)
                {
                    ctx->SetS32(2, ctx->GetS32(17) + 76);
                    // Compares word +80 of the object to insert with word +80 of the target. The
                    // insert happens only when these entry counts are equal.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 80));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                    matched = ctx->GetU64(3) == ctx->GetU64(4);
                    // r21 keeps the +76 address so the loop can read the count at r21+4.
                    ctx->SetU64(21, ctx->GetU64(2) + 0);
                }
            }
        }
        // Rejection returns 0 in r2.
        if (!matched)
        {
            ctx->SetU64(2, ctx->GetU64(0) + 0);
        }
        else
        {
            // r18 is the byte offset index*4 into the +172 array, and r5 takes the object
            // currently in that slot.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172));
            ctx->SetS32(2, (int)ctx->GetU32(19) << 2);
            ctx->SetU64(18, ctx->GetU64(2) + 0);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
            var occupied = false;
            {
                // An empty slot leaves occupied false, so the new object is stored with r6 still
                // holding the +172 base.
                var cond = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(3) + 0);
                if (!cond)
                {
                    // If the slot already holds this same object, the reread below sees it
                    // nonzero, and the routine returns 1 without storing or looping.
                    if (ctx->GetU64(5) == ctx->GetU64(20))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172));
                    }
                    else
                    {
                        // A different occupant is passed to sub_00454130 as r5, with the target in
                        // r4 and the +172 base in r6. Slot index in both the +172 and +176 arrays
                        // is then zeroed.
                        ctx->SetU64(31, 0x00444BD8); // sub_00454130
                        ctx->SetU64(4, ctx->GetU64(17) + 0);
                        sub_00454130(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172));
                        ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176));
                        ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 172));
                    }
                    // Reads the slot again through a freshly loaded base. After the eviction
                    // branch this is the word just cleared, so occupied comes out false.
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
                    occupied = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetU64(6, ctx->GetU64(2) + 0);
                }
            }
            if (!occupied)
            {
                // Writes the new object into slot index of the +172 array, using r6 as the base.
                ctx->SetS32(3, ctx->GetS32(18) + ctx->GetS32(6));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(20));
                // Iterates over the target's entry count, read from +80 through r21 and rechecked
                // after each call.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
                {
                    var cond = ctx->GetS64(2) <= 0;
                    ctx->SetU64(16, ctx->GetU64(0) + 0);
                    if (!cond)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                        while (true)
                        {
                            // Pairs entry i of the target's +76 table with entry i of the new
                            // object's +76 table, both at a 32-byte stride, and passes the slot
                            // index in r6.
                            ctx->SetS32(2, (int)ctx->GetU32(16) << 5);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 76));
                            ctx->SetU64(6, ctx->GetU64(19) + 0);
                            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            ctx->SetU64(31, 0x00444C3C);
                            ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
                            // r16 is already incremented before this call, so the loop test below
                            // compares the next index.
                            sub_0040A4A0(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
                            ctx->SetU64(3, ctx->GetS64(16) < ctx->GetS64(3) ? 1u : 0u);
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                        }
                    }
                }
                // Clears slot index of the +176 array after the entries have been processed.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 176));
                ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            }
            // Any accepted call returns 1, including the case where the object was already in the
            // slot.
            ctx->SetS32(2, 1);
        }
        // Restores r16 through r21 and r31 from the offsets saved at entry, then releases the
        // 112-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        // Returns through the dispatcher to the restored r31, with the result in r2.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
