/*
 * Three routines operate on an emulated CPU context, reading and writing its numbered registers
 * and guest memory, with register 29 as the stack pointer and register 31 as the return address,
 * as the existing comments name them. The first calls sub_0038C578 with a count from the record
 * that the argument's offset-76 field points to, minus one. It then clears bit 25 of that record's
 * word at offset 28 and leaves a global word in register 2. The other two share one pattern: raise
 * a 16-bit global counter, optionally query the argument through sub_003ACD28, sub_003ACE70 and an
 * indirect call for an integer that becomes a float, then take a node from a linked free list or
 * allocate one with sub_003AD6B8. The node goes into a bounded pointer table when there is room,
 * gets the float at offset 12 and is returned after the counter is lowered; sub_003AD7F8 is called
 * if the counter reaches zero. sub_00384BC8 skips the query when argument offset 76 is zero, while
 * sub_00384E30 never checks that field.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

#pragma warning disable CS0162 // Unreachable code (delay slots)
#pragma warning disable CS0219 // Unused variables
#pragma warning disable CS8600 // Null literal conversion
#pragma warning disable CS8601 // Possible null reference assignment
#pragma warning disable CS8602 // Dereference of possibly null reference
#pragma warning disable CS8604 // Possible null reference argument

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function: sub_00384B78 (0x00384B78)
    public static void sub_00384B78(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it handled entry at this guest address, nothing below runs,
        // not even the stack adjustment.
        if (RuntimeDispatcher.CheckEntry(0x384B78, ctx, ram)) return;

        // Reserves a 32-byte frame (0xFFFFFFE0 is -32 as a signed word); register 16 is saved
        // whole at offset 16 and the return address at offset 0.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + unchecked((int)0xFFFFFFE0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 keeps the incoming argument pointer across the call, because sub_0038C578
        // may overwrite register 4.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
        // The call's second argument is the word at offset 24 of the offset-76 record minus one; a
        // stored 5 passes 4.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24));
        // The callee's own OnReturn receives register 31, so it is set to the guest address that
        // follows this call.
        ctx->SetU64(31, 0x384B98u);
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -1));
        sub_0038C578(ctx, ram);
        // The offset-76 pointer is read from memory again instead of reusing register 2, which the
        // call may have changed.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
        ctx->SetS32(4, unchecked((int)0xFDFF0000u));
        // Register 4 now holds 0xFDFFFFFF in its low word: the upper half comes from the load
        // above and the OR fills the lower half. The AND below therefore clears only bit 25.
        ctx->SetU64(4, (ctx->GetU64(4) | 65535ul));
        ctx->SetS32(5, unchecked((int)0x00530000u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 28));
        // This global word, read from 0x00530000 minus 21524, stays in register 2 as the routine's
        // result.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + unchecked((uint)-21524)));
        ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(4)));
        // ld delay: $s0 <- 0x0010($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // ld delay: $ra <- ($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // The store goes through register 6, so reloading registers 16 and 31 just before it does
        // not affect it; the frame is released only afterwards.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 28, ctx->GetU32(3));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00384BC8 (0x00384BC8)
    public static void sub_00384BC8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it handled entry here, the counter is not raised and the
        // frame is not built.
        if (RuntimeDispatcher.CheckEntry(0x384BC8, ctx, ram)) return;

        ctx->SetS32(5, unchecked((int)0x004A0000u));
        // An 80-byte frame holds the counter address at offset 0, the return address at 16,
        // register 17 at 32, register 16 at 48 and the raw bits of float register 20 at 64.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        // The 16-bit counter at 0x004A0000 minus 2520 is read zero-extended; register 3 holds its
        // address, which goes to frame offset 0 so it survives every call below.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + unchecked((uint)-2520)));
        ctx->SetS32(3, (int)(ctx->GetS32(5) + -2520));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(20));
        // The raised counter is stored before any other work and lowered again near the end. Only
        // the low 16 bits are written, so 0xFFFF plus one is stored as 0.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + unchecked((uint)-2520), (ushort)ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
        // A zero word at argument offset 76 selects the else branch, which skips the query and
        // stores zero at the node's offset 12.
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + -12));
            // The top seven bits of the argument's first word minus 12 are tested unsigned, so
            // only values 12 through 19 pass. For a word 0x1A000010, the shift gives 13 and 13 -
            // 12 = 1 < 8. A value of 5 gives -7, which wraps to a huge unsigned number and fails.
            ctx->SetU64(2, ((ctx->GetU64(2) < 8ul) ? 1ul : 0ul));
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 4 defaults to zero, so out-of-range headers count as flag clear; only in
            // range is bit 4 of the word tested by the shift and AND.
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!outOfRange)
            {
                ctx->SetS32(2, (int)(ctx->GetS32(3) >> 4));
                ctx->SetU64(4, (ctx->GetU64(2) & 1ul));
            }

            bool flagClear = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            if (!flagClear)
            {
                ctx->SetU64(31, 0x384CCCu);
                // Register 17 starts at zero. It becomes 1 only when sub_003ACD28 returns 18 and
                // sub_003ACE70 then returns zero, because the unsigned test v0 < 1 is true only
                // for zero.
                ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_003ACD28(ctx, ram);
                ctx->SetS32(3, 18);
                if ((ctx->GetU64(2) == ctx->GetU64(3)))
                {
                    ctx->SetU64(31, 0x384CE0u);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_003ACE70(ctx, ram);
                    ctx->SetU64(17, ((ctx->GetU64(2) < 1ul) ? 1ul : 0ul));
                }
                bool notFound = ctx->GetU64(17) == ctx->GetU64(0);
                // Register 4 is set to the frame base before the test. sub_003B37D8 therefore
                // receives the frame address, whose first word is the counter address, and the
                // word at offset 52 of the offset-76 record plus 4.
                ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                if (!notFound)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
                    ctx->SetU64(31, 0x384CFCu);
                    ctx->SetS32(5, (int)(ctx->GetS32(5) + 4));
                    sub_003B37D8(ctx, ram);
                }
            }

            // Float register 20's bits are cleared, so node offset 12 receives 0 unless the
            // indirect call below supplies a value.
            ctx->SetFpuBits(20, (uint)ctx->GetU32(0));
            ctx->SetU64(31, 0x384D08u);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 18);
            bool matched = ctx->GetU64(2) == ctx->GetU64(3);
            // The same two-step query runs again whatever the first outcome was; register 17 is
            // zeroed first, so any result other than 18 leaves it at zero.
            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (matched)
            {
                ctx->SetU64(31, 0x384D1Cu);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003ACE70(ctx, ram);
                ctx->SetU64(17, ((ctx->GetU64(2) < 1ul) ? 1ul : 0ul));
            }

            bool noResult = ctx->GetU64(17) == ctx->GetU64(0);
            // The saved counter address is reloaded because the calls above may have overwritten
            // register 4.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!noResult)
            {
                ctx->SetS32(3, unchecked((int)0x00530000u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)-26444)));
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                // The target is a word read at run time from 0x00530000 minus 26444 and dispatched
                // through CallIndirect; it receives the counter address plus 8 and zero.
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x384D3Cu);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                ctx->SetFpuBits(20, ctx->GetU32(2));
                // The integer returned in register 2 is moved into float register 20 and converted
                // from signed word to single float; a return of 7 later stores 7.0 at node offset
                // 12.
                ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
            }

            ctx->SetS32(7, unchecked((int)0x004A0000u));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + unchecked((uint)-2528)));
            // The word at 0x004A0000 minus 2528 heads a free list linked through node offset 12;
            // zero means no free node, and a new one is allocated.
            bool listEmpty = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, unchecked((int)0x004A0000u));
            if (!listEmpty)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)-8332)));
                ctx->SetU64(6, (ctx->GetU64(2) | 4ul));
                // The head advances to the node's offset-12 link before that word is overwritten
                // at the end of this block; bit 2 of the node's first word is set.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + unchecked((uint)-2528), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // The descriptor read from 0x004A0000 minus 8332 has a capacity at offset 0, a
                // count at offset 4 and a table base at offset 8. The signed compare admits the
                // node only while count is below capacity.
                ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1ul : 0ul));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                    // Slot address is count times 4 plus base: count 3 with base 0x1000 writes
                    // slot 0x100C and stores count 4.
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
                }
                else
                {
                    ctx->SetS32(2, -5);
                    // With the table full, -5 (0xFFFFFFFB) clears bit 2 again, so that bit shows
                    // whether the node entered the table; flags 0x3 become 0x7 and then 0x3.
                    ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20));
                // Register 17 carries the node to the end, where it is moved into register 2 as
                // the result.
                ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
            }
            else
            {
                ctx->SetS32(2, unchecked((int)0x00530000u));
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 0x384DC0u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-26344)));
                // sub_003AD6B8 receives the word at 0x00530000 minus 26344 and 16; the value it
                // returns in register 2 becomes the node.
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(5, 6);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x384DD4u);
                ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
                // sub_003ACB48 gets the new node and 6. The node's offset 12 then receives the
                // float bits and offset 8 the value 0x00500000 minus 29800. This path neither sets
                // bit 2 nor touches the table.
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, unchecked((int)0x00500000u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + -29800));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
            }
        }
        else
        {
            ctx->SetS32(8, unchecked((int)0x004A0000u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + unchecked((uint)-2528)));
            // Same free-list take as above, with the node in register 5, the descriptor in 6 and
            // the flags in 7.
            bool listEmpty = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(3, unchecked((int)0x004A0000u));
            if (!listEmpty)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)-8332)));
                ctx->SetU64(7, (ctx->GetU64(2) | 4ul));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + unchecked((uint)-2528), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1ul : 0ul));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                    ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(4));
                }
                else
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, (ctx->GetU64(7) & ctx->GetU64(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                }
                ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
                // Register 0 reads as zero, so this path always clears the node's offset 12.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(2, unchecked((int)0x00530000u));
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 0x384C80u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-26344)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(5, 6);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 0x384C94u);
                ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, unchecked((int)0x00500000u));
                // Allocation matches the other branch, except that offset 12 is set to zero
                // instead of the float bits.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + -29800));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
            }
        }

        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        // The counter address comes back from frame offset 0. The value is decremented and masked
        // to 16 bits, so a counter of 0 becomes 0xFFFF and does not count as zero.
        ctx->SetU64(3, (ctx->GetU64(2) & 65535ul));
        {
            bool _cmp = !((ctx->GetU64(3) == ctx->GetU64(0)));
            // The lowered value is stored whichever way the test goes; only a result of exactly
            // zero leads to the call below.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            if (!_cmp)
            {
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetS32(2, unchecked((int)0x00530000u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-26344)));
                ctx->SetU64(31, 0x384E10u);
                // sub_003AD7F8 receives the word at 0x00530000 minus 26344, the counter address
                // still in register 5, and the halfword at counter address plus 4 increased by 9;
                // a stored 3 passes 12.
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                sub_003AD7F8(ctx, ram);
            }
        }

        // The node, whether taken from the list or newly allocated, is returned in register 2.
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
        // ld delay: $s0 <- 0x0030($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // ld delay: $s1 <- 0x0020($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // ld delay: $ra <- 0x0010($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        // ld delay: $f20 <- 0x0040($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        // The frame is released only after every saved register has been read back.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function: sub_00384E30 (0x00384E30)
    public static void sub_00384E30(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher handles entry here, the counter and frame are left untouched.
        if (RuntimeDispatcher.CheckEntry(0x384E30, ctx, ram)) return;

        ctx->SetS32(5, unchecked((int)0x004A0000u));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        // Same frame layout and counter increment as sub_00384BC8, but the counter address is kept
        // in register 2 and saved at frame offset 0 before the counter store.
        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + unchecked((uint)-2520)));
        ctx->SetS32(2, (int)(ctx->GetS32(5) + -2520));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(20));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + unchecked((uint)-2520), (ushort)ctx->GetU32(3));

        // The header test runs without first checking argument offset 76, so this routine has no
        // path that stores zero at node offset 12.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, (int)(ctx->GetU32(3) >> 25));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -12));
        // Only header top-bit values 12 through 19 pass; smaller ones wrap to large unsigned
        // numbers and fail.
        ctx->SetU64(2, ((ctx->GetU64(2) < 8ul) ? 1ul : 0ul));
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!outOfRange)
        {
            ctx->SetS32(2, (int)(ctx->GetS32(3) >> 4));
            ctx->SetU64(4, (ctx->GetU64(2) & 1ul));
        }

        bool flagClear = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        if (!flagClear)
        {
            ctx->SetU64(31, 0x384E90u);
            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 18);
            if ((ctx->GetU64(2) == ctx->GetU64(3)))
            {
                ctx->SetU64(31, 0x384EA4u);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003ACE70(ctx, ram);
                ctx->SetU64(17, ((ctx->GetU64(2) < 1ul) ? 1ul : 0ul));
            }
            bool notFound = ctx->GetU64(17) == ctx->GetU64(0);
            // sub_003B37D8 receives the frame base, whose first word is the counter address, and
            // the offset-52 word of the offset-76 record plus 4.
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            if (!notFound)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
                ctx->SetU64(31, 0x384EC0u);
                ctx->SetS32(5, (int)(ctx->GetS32(5) + 4));
                sub_003B37D8(ctx, ram);
            }
        }

        // Float register 20 starts at zero, so the node gets 0 unless the indirect call runs.
        ctx->SetFpuBits(20, (uint)ctx->GetU32(0));
        ctx->SetU64(31, 0x384ECCu);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003ACD28(ctx, ram);
        ctx->SetS32(3, 18);
        bool matched = ctx->GetU64(2) == ctx->GetU64(3);
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (matched)
        {
            ctx->SetU64(31, 0x384EE0u);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003ACE70(ctx, ram);
            ctx->SetU64(17, ((ctx->GetU64(2) < 1ul) ? 1ul : 0ul));
        }

        bool noResult = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!noResult)
        {
            ctx->SetS32(3, unchecked((int)0x00530000u));
            // The target word comes from 0x00530000 minus 26440, four bytes above the one
            // sub_00384BC8 reads; its arguments are the counter address plus 8 and zero.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)-26440)));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            uint target = ctx->GetU32(2);
            ctx->SetU64(31, 0x384F00u);
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 8));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            ctx->SetFpuBits(20, ctx->GetU32(2));
            // The integer result becomes a single float, so a return of -2 stores -2.0 at node
            // offset 12.
            ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
        }

        ctx->SetS32(7, unchecked((int)0x004A0000u));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + unchecked((uint)-2528)));
        // A zero list head means no free node, so a new one is allocated below.
        bool listEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(3, unchecked((int)0x004A0000u));
        if (!listEmpty)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + unchecked((uint)-8332)));
            ctx->SetU64(6, (ctx->GetU64(2) | 4ul));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + unchecked((uint)-2528), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // The node is entered in the table only while the count at descriptor offset 4 is
            // below the capacity at offset 0.
            ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(2)) ? 1ul : 0ul));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
            }
            else
            {
                ctx->SetS32(2, -5);
                // Bit 2 is cleared again when the table is full, so it marks only nodes that were
                // entered.
                ctx->SetU64(2, (ctx->GetU64(6) & ctx->GetU64(2)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20));
            ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
        }
        else
        {
            ctx->SetS32(2, unchecked((int)0x00530000u));
            ctx->SetS32(5, 16);
            ctx->SetU64(31, 0x384F84u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-26344)));
            // The new node from sub_003AD6B8 is set up by sub_003ACB48 and then given the float
            // bits at offset 12 and a fixed word at offset 8.
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(5, 6);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x384F98u);
            ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, unchecked((int)0x00500000u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -29800));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        }

        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -1));
        // Masking to 16 bits makes a counter of 0 wrap to 0xFFFF, which is stored without
        // triggering the call.
        ctx->SetU64(3, (ctx->GetU64(2) & 65535ul));
        {
            bool _cmp = !((ctx->GetU64(3) == ctx->GetU64(0)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            if (!_cmp)
            {
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetS32(2, unchecked((int)0x00530000u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-26344)));
                ctx->SetU64(31, 0x384FD4u);
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                // The halfword at counter address plus 4, increased by 9, is the third argument;
                // the counter address stays in register 5.
                sub_003AD7F8(ctx, ram);
            }
        }

        // The taken or allocated node is returned in register 2.
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
        // ld delay: $s0 <- 0x0030($sp)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        // ld delay: $s1 <- 0x0020($sp)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // ld delay: $ra <- 0x0010($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        // ld delay: $f20 <- 0x0040($sp)
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
