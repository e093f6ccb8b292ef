/*
 * Gathers items from four lists, each fetched by calling sub_002086C0 with the caller's object and
 * a different tag value, packs them into one block, runs that block through sub_0045D858 into a
 * second buffer, and then either copies the result to the caller's pointer or passes it to
 * sub_00206EB0. A first pass over the four lists counts the nodes that carry a data pointer and
 * adds up their lengths at 4-byte alignment. That gives the block size: a 28-byte header, 14 bytes
 * of table per item, and the aligned data. A second pass over the same four calls, in the same tag
 * order, fills the tables and copies each item. Its write cursors live in stack slots sp+4 to
 * sp+24, because the callees may overwrite the argument registers. Register 2 returns -4 when
 * sub_0045D858 gives zero or less, and otherwise the value left in register 17 (1 on the copy
 * path, or sub_00206EB0's result); a pair of words at a fixed global address may also be updated.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results pass through ctx registers and emulated RAM, not C# parameters:
    /// register 4 is the object given to every sub_002086C0 call, register 5 is a pointer that
    /// picks the final path, and register 2 carries the status back.
    /// </summary>
    public static unsafe void sub_0020A4F8(CpuContext* ctx, byte* ram)
    {
        // 2139384 is 0x20A4F8, the suffix of the method name, in decimal; when CheckEntry returns
        // true the body is skipped entirely and no frame is built.
        if (RuntimeDispatcher.CheckEntry(2139384, ctx, ram))
            return;
        // Allocates a 208-byte frame by lowering register 29 (the stack pointer). Offsets 0 to 44
        // hold counters, cursors and the two incoming arguments; 48 to 207 hold saved registers.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)-208));
        // Register 5's incoming value is parked at sp+32 because register 5 is reused for the tag
        // argument at once; it is read back only near the end, to choose between the copy path and
        // the sub_00206EB0 path.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)32), (uint)ctx->GetU32(5));
        // Upper half of the first tag value; the OR below adds the low bits, and the same constant
        // pair appears again for the second pass.
        ctx->SetS32(5, (int)1313275904U);
        // Callee-saved registers 16 to 23 and 30 are stored as full 128-bit values so their upper
        // lanes survive; the store order is irrelevant because the loads at the end use the same
        // offsets.
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)160), (Vector128<uint>)ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)96), (Vector128<uint>)ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)80), (Vector128<uint>)ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)64), (Vector128<uint>)ctx->GetVec(30));
        // The incoming register 4 is kept at sp+28 and reloaded before each sub_002086C0 call,
        // since callees may overwrite register 4.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)28), (uint)ctx->GetU32(4));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)192), (Vector128<uint>)ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)176), (Vector128<uint>)ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)144), (Vector128<uint>)ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)128), (Vector128<uint>)ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)112), (Vector128<uint>)ctx->GetVec(21));
        // The 64-bit return address is saved here because register 31 is overwritten before each
        // nested call; it is restored just before OnReturn.
        Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)48), (ulong)ctx->GetU64(31));
        // Each call site puts in register 31 the address just past it in the emulated program, as
        // a MIPS jal would leave it, before calling the callee directly.
        ctx->SetU64(31, (ulong)2139448UL);
        ctx->SetU64(5, (ulong)((ulong)((ulong)ctx->GetU64(5) | (ulong)16968UL)));
        // First pass, list 1: register 4 still holds the caller's object and register 5 the first
        // tag; the returned register 2 is used as the address of a word holding the list's head
        // node.
        sub_002086C0(ctx, ram);
        // The addresses of slots sp+4 and sp+8 are stored at sp+40 and sp+44 so the second pass
        // can reach those cursors through a pointer. Registers 30, 23, 18 and 22 get sp+12, sp+16,
        // sp+20 and sp+24 for the same use and keep them across calls as callee-saved registers.
        ctx->SetS32(3, (int)((int)ctx->GetS32(29) + (int)4));
        ctx->SetS32(4, (int)((int)ctx->GetS32(29) + (int)8));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)40), (uint)ctx->GetU32(3));
        // Register 0 is the MIPS zero register, so adding it is a plain move; register 8 = sp, the
        // slot where this list's node count is stored after the loop.
        ctx->SetU64(8, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)44), (uint)ctx->GetU32(4));
        ctx->SetS32(30, (int)((int)ctx->GetS32(29) + (int)12));
        // Loads the head node; a zero head skips the loop and leaves both the count and the total
        // at zero.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        ctx->SetS32(23, (int)((int)ctx->GetS32(29) + (int)16));
        ctx->SetS32(18, (int)((int)ctx->GetS32(29) + (int)20));
        ctx->SetS32(22, (int)((int)ctx->GetS32(29) + (int)24));
        // Register 5 becomes the running byte total and register 7 the count of nodes with data,
        // both starting at 0.
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        bool _c1484568 = ctx->GetU64(4) == (ulong)ctx->GetU64(0);
        // Register 7 is cleared whatever the test gives, so an empty list still stores a count of
        // 0.
        ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        if (!_c1484568)
        {
            // -65536 ORed with 65532 gives 0xFFFFFFFC (sign-extended, -4), the mask that rounds
            // down to a multiple of 4; adding 3 before masking rounds up instead.
            ctx->SetS32(6, (int)-65536);
            ctx->SetU64(6, (ulong)((ulong)((ulong)ctx->GetU64(6) | (ulong)65532UL)));
            // Each node holds its next pointer at offset 0 and a data pointer at offset 4; the
            // first word at that data pointer is used as the item's length.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)4)));
            while (true)
            {
                // A node with a zero data pointer adds nothing to the count or the total, and the
                // second pass skips such nodes too, so the table sizes match the entries written.
                bool _c1484634 = ctx->GetU64(3) == (ulong)ctx->GetU64(0);
                // Register 2 receives total + 3 on every iteration but is only used when the node
                // has data.
                ctx->SetS32(2, (int)((int)ctx->GetS32(5) + (int)3));
                if (!_c1484634)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                    // Rounds the running total up to 4 before adding this item's length, so each
                    // item starts on a 4-byte boundary. With lengths 5 then 3: 0 stays 0 and
                    // becomes 5, then 5 rounds to 8 and becomes 11.
                    ctx->SetU64(5, (ulong)((ulong)((ulong)ctx->GetU64(2) & (ulong)ctx->GetU64(6))));
                    ctx->SetS32(7, (int)((int)ctx->GetS32(7) + (int)1));
                    ctx->SetS32(5, (int)((int)ctx->GetS32(5) + (int)ctx->GetS32(3)));
                }
                // Follows the next link at offset 0; the loop ends at a zero link.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
                if (ctx->GetU64(4) == (ulong)ctx->GetU64(0))
                    break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)4)));
            }
        }
        // Stores list 1's count at sp+0, from where it is read back into register 16.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(8), (uint)ctx->GetU32(7));
        // Rounds the final total up to 4 (11 becomes 12 in the example) into register 19, which
        // collects the aligned data size over all four lists.
        ctx->SetS32(3, (int)((int)ctx->GetS32(5) + (int)3));
        ctx->SetS32(2, -65536);
        // Reloads the caller object for the next sub_002086C0 call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)28)));
        ctx->SetU64(2, (ulong)((ulong)((ulong)ctx->GetU64(2) | (ulong)65532UL)));
        ctx->SetS32(5, (int)1312948224U);
        // Register 16 takes list 1's count; register 21 later adds the other three lists' counts
        // to it.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)0)));
        // Uses register 3 (total + 3) and the mask just built in register 2.
        ctx->SetU64(19, (ulong)((ulong)((ulong)ctx->GetU64(3) & (ulong)ctx->GetU64(2))));
        ctx->SetU64(31, (ulong)2139588UL);
        ctx->SetU64(5, (ulong)((ulong)((ulong)ctx->GetU64(5) | (ulong)21075UL)));
        // Second tag with the same caller object; the returned list is walked as before, but with
        // register 2 as the total, register 6 as the count and register 5 as the mask.
        sub_002086C0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        bool _c1487664 = ctx->GetU64(4) == (ulong)ctx->GetU64(0);
        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        if (!_c1487664)
        {
            ctx->SetS32(5, -65536);
            ctx->SetU64(5, (ulong)((ulong)((ulong)ctx->GetU64(5) | (ulong)65532UL)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)4)));
            while (true)
            {
                bool _c1487730 = ctx->GetU64(3) == (ulong)ctx->GetU64(0);
                // The next pointer is fetched before the data check; this still works because
                // register 3 already holds this node's data pointer.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
                if (!_c1487730)
                {
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)3));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                    ctx->SetU64(2, (ulong)((ulong)((ulong)ctx->GetU64(2) & (ulong)ctx->GetU64(5))));
                    ctx->SetS32(6, (int)((int)ctx->GetS32(6) + (int)1));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                }
                if (ctx->GetU64(4) == (ulong)ctx->GetU64(0))
                    break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)4)));
            }
        }
        // Overwrites sp+0 with list 2's count; list 1's count is already safe in register 16.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(7), (uint)ctx->GetU32(6));
        // Adds list 2's unaligned total to the aligned running size and then rounds the sum up to
        // 4 again; e.g. 12 + 7 = 19 becomes 20.
        ctx->SetS32(19, (int)((int)ctx->GetS32(19) + (int)ctx->GetS32(2)));
        ctx->SetS32(2, -65536);
        ctx->SetS32(3, (int)((int)ctx->GetS32(19) + (int)3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)0)));
        ctx->SetU64(2, (ulong)((ulong)((ulong)ctx->GetU64(2) | (ulong)65532UL)));
        ctx->SetS32(5, (int)1178664960U);
        ctx->SetU64(19, (ulong)((ulong)((ulong)ctx->GetU64(3) & (ulong)ctx->GetU64(2))));
        // Register 21 = list 1 count + list 2 count, so far; it ends as the number n of table
        // entries across all four lists.
        ctx->SetS32(21, (int)((int)ctx->GetS32(16) + (int)ctx->GetS32(4)));
        ctx->SetU64(5, (ulong)((ulong)((ulong)ctx->GetU64(5) | (ulong)19785UL)));
        ctx->SetU64(31, (ulong)2139708UL);
        // Register 4 held list 2's count a moment ago and now gets the object back for the call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)28)));
        // Third tag; counting and size accumulation as for list 2.
        sub_002086C0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        bool _c1490876 = ctx->GetU64(4) == (ulong)ctx->GetU64(0);
        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        if (!_c1490876)
        {
            ctx->SetS32(5, -65536);
            ctx->SetU64(5, (ulong)((ulong)((ulong)ctx->GetU64(5) | (ulong)65532UL)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)4)));
            while (true)
            {
                bool _c1490942 = ctx->GetU64(3) == (ulong)ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
                if (!_c1490942)
                {
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)3));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                    ctx->SetU64(2, (ulong)((ulong)((ulong)ctx->GetU64(2) & (ulong)ctx->GetU64(5))));
                    ctx->SetS32(6, (int)((int)ctx->GetS32(6) + (int)1));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                }
                if (ctx->GetU64(4) == (ulong)ctx->GetU64(0))
                    break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)4)));
            }
        }
        // List 3's count and total are folded in the same way as list 2's.
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(7), (uint)ctx->GetU32(6));
        ctx->SetS32(19, (int)((int)ctx->GetS32(19) + (int)ctx->GetS32(2)));
        ctx->SetS32(2, -65536);
        ctx->SetS32(3, (int)((int)ctx->GetS32(19) + (int)3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)0)));
        ctx->SetU64(2, (ulong)((ulong)((ulong)ctx->GetU64(2) | (ulong)65532UL)));
        ctx->SetS32(5, (int)1433600000U);
        ctx->SetU64(19, (ulong)((ulong)((ulong)ctx->GetU64(3) & (ulong)ctx->GetU64(2))));
        // Adds list 3's count, just reloaded from sp+0, to the running entry count.
        ctx->SetS32(21, (int)((int)ctx->GetS32(21) + (int)ctx->GetS32(4)));
        ctx->SetU64(5, (ulong)((ulong)((ulong)ctx->GetU64(5) | (ulong)25970UL)));
        ctx->SetU64(31, (ulong)2139828UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)28)));
        // Fourth tag; the last counting walk.
        sub_002086C0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(29) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        bool _c1493940 = ctx->GetU64(4) == (ulong)ctx->GetU64(0);
        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        if (!_c1493940)
        {
            ctx->SetS32(5, -65536);
            ctx->SetU64(5, (ulong)((ulong)((ulong)ctx->GetU64(5) | (ulong)65532UL)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)4)));
            while (true)
            {
                bool _c1494006 = ctx->GetU64(3) == (ulong)ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
                if (!_c1494006)
                {
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)3));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                    ctx->SetU64(2, (ulong)((ulong)((ulong)ctx->GetU64(2) & (ulong)ctx->GetU64(5))));
                    ctx->SetS32(6, (int)((int)ctx->GetS32(6) + (int)1));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                }
                if (ctx->GetU64(4) == (ulong)ctx->GetU64(0))
                    break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)4)));
            }
        }
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(7), (uint)ctx->GetU32(6));
        // List 4's total is added here, and its count is folded into register 21 below, which
        // completes n and the aligned data size in register 19.
        ctx->SetS32(19, (int)((int)ctx->GetS32(19) + (int)ctx->GetS32(2)));
        // 14 is the table space per item: three 4-byte words plus one 16-bit value.
        ctx->SetS32(5, 14);
        ctx->SetS32(3, -65536);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)0)));
        ctx->SetS32(6, (int)1313275904U);
        ctx->SetU64(3, (ulong)((ulong)((ulong)ctx->GetU64(3) | (ulong)65532UL)));
        ctx->SetS32(4, (int)((int)ctx->GetS32(19) + (int)3));
        ctx->SetS32(21, (int)((int)ctx->GetS32(21) + (int)ctx->GetS32(2)));
        ctx->SetU64(6, (ulong)((ulong)((ulong)ctx->GetU64(6) | (ulong)16968UL)));
        // Multiplies n by 14. LO and HI are set as a MIPS mult leaves them, and register 17 takes
        // the low 32 bits.
        long _m1496290 = (long)((long)ctx->GetS32(21) * (long)ctx->GetS32(5));
        ctx->LO = (ulong)(int)_m1496290;
        ctx->HI = (ulong)(int)(_m1496290 >> 32);
        ctx->SetS32(17, (int)_m1496290);
        ctx->SetU64(19, (ulong)((ulong)((ulong)ctx->GetU64(4) & (ulong)ctx->GetU64(3))));
        // The first tag goes to sp+36 so the list-1 loop of the second pass can reload it after
        // each sub_00463750 call.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)36), (uint)ctx->GetU32(6));
        // Rounds the table size up to 4; for n = 5, 70 becomes 72.
        ctx->SetS32(2, (int)((int)ctx->GetS32(17) + (int)3));
        ctx->SetU64(31, (ulong)2139964UL);
        ctx->SetU64(17, (ulong)((ulong)((ulong)ctx->GetU64(2) & (ulong)ctx->GetU64(3))));
        // The sub_003BD250 result becomes the first argument of sub_003BFC60 here, and likewise
        // before each sub_003BFF60 call below.
        sub_003BD250(ctx, ram);
        // Register 16 = table size + 28, the offset from the block start where item data begins;
        // with n = 5 that is 100.
        ctx->SetS32(16, (int)((int)ctx->GetS32(17) + (int)28));
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
        // Block size passed = aligned data size + table size + 28-byte header; register 6 = 64 and
        // registers 7 and 8 = 0 are the remaining arguments.
        ctx->SetS32(5, (int)((int)ctx->GetS32(19) + (int)ctx->GetS32(16)));
        ctx->SetS32(6, 64);
        ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)2139992UL);
        ctx->SetU64(8, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        sub_003BFC60(ctx, ram);
        // Register 20, callee-saved, keeps the returned address as the base of the packed block
        // for the rest of the method.
        ctx->SetU64(20, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
        // Header layout: +0 = 1, +4 = 28 (header size), +8 = table + data size, +16 = 0, +20 = a
        // word reached through the object's +332 pointer, +24 = n; +12 is written only after
        // sub_0045D858 succeeds.
        ctx->SetS32(10, 28);
        ctx->SetS32(2, 1);
        ctx->SetS32(4, (int)((int)ctx->GetS32(19) + (int)ctx->GetS32(17)));
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(20), (uint)ctx->GetU32(2));
        // n*4 is the size of each of the three word arrays after the header: they start at +28,
        // +28+4n and +28+8n, and the 16-bit array follows at +28+12n.
        ctx->SetS32(3, (int)((int)((uint)ctx->GetU32(21)) << 2));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(20) + (uint)8), (uint)ctx->GetU32(4));
        ctx->SetS32(9, (int)((int)ctx->GetS32(20) + (int)28));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(20) + (uint)4), (uint)ctx->GetU32(10));
        ctx->SetS32(8, (int)((int)ctx->GetS32(9) + (int)ctx->GetS32(3)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(20) + (uint)16), (uint)ctx->GetU32(0));
        ctx->SetS32(7, (int)((int)ctx->GetS32(8) + (int)ctx->GetS32(3)));
        // Reloads the caller object; its +332 word is a pointer whose first word becomes header
        // field +20.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)28)));
        ctx->SetS32(3, (int)((int)ctx->GetS32(7) + (int)ctx->GetS32(3)));
        ctx->SetS32(5, (int)1313275904U);
        // Two loads deep: the object's +332 word is a pointer, and the word it points at is what
        // gets copied.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)332)));
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)((ulong)((ulong)ctx->GetU64(5) | (ulong)16968UL)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(20) + (uint)24), (uint)ctx->GetU32(21));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(20) + (uint)20), (uint)ctx->GetU32(2));
        // Sets up the second-pass cursors: sp+4, sp+8 and sp+12 point at the three word arrays and
        // sp+16 at the 16-bit array. sp+20 holds the data write offset, starting at the table end
        // + 28; sp+24 holds a counter that starts at 28 and rises by 14 per item.
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)20), (uint)ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)24), (uint)ctx->GetU32(10));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)16), (uint)ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)4), (uint)ctx->GetU32(9));
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)8), (uint)ctx->GetU32(8));
        ctx->SetU64(31, (ulong)2140104UL);
        Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)12), (uint)ctx->GetU32(7));
        // Second pass, list 1: fetches the list again with the first tag.
        sub_002086C0(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        bool _c1498754 = ctx->GetU64(16) == (ulong)ctx->GetU64(0);
        // Register 5 is preloaded with the upper half of the second tag for the call after this
        // loop.
        ctx->SetS32(5, (int)1312948224U);
        if (!_c1498754)
        {
            ctx->SetS32(17, -65536);
            ctx->SetU64(17, (ulong)((ulong)((ulong)ctx->GetU64(17) | (ulong)65532UL)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
            while (true)
            {
                bool _c1498872 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                // Register 3 gets sp+4's address through sp+40; the first word array receives the
                // tag of the item's list, reloaded from sp+36.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)40)));
                if (!_c1498872)
                {
                    // Register 6 defaults to 0, so the length argument is 0 if the data pointer
                    // read below is zero.
                    ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)36)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), (uint)ctx->GetU32(4));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)4));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), (uint)ctx->GetU32(2));
                    // Rounds the data offset in sp+20 up to 4 and writes it back before it is
                    // recorded, so the second word array holds each item's aligned offset from the
                    // block start, matching the counting pass.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)3));
                    ctx->SetU64(3, (ulong)((ulong)((ulong)ctx->GetU64(3) & (ulong)ctx->GetU64(17))));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18), (uint)ctx->GetU32(3));
                    // Appends the aligned offset to the second word array through sp+44 and
                    // advances that cursor by 4.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)44)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)4));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4), (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                    // sub_00463750 is called with register 4 = block base + offset, register 5 =
                    // the word at data+4 and register 6 = the length word at data+0; these are the
                    // same length words summed while counting.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)4)));
                    bool _c1499444 = ctx->GetU64(3) == (ulong)ctx->GetU64(0);
                    ctx->SetS32(4, (int)((int)ctx->GetS32(20) + (int)ctx->GetS32(2)));
                    if (!_c1499444)
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                    }
                    ctx->SetU64(31, (ulong)2140228UL);
                    sub_00463750(ctx, ram);
                    // The length is read again from the node after the call, since the callee may
                    // change registers 2 to 7, and then added to the offset in sp+20.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
                    bool _c1499688 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                    ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    if (!_c1499688)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18), (uint)ctx->GetU32(2));
                    // The same length is appended to the third word array through register 30
                    // (sp+12), whose cursor advances by 4.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
                    bool _c1500016 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    if (!_c1500016)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(30) + (uint)0)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), (uint)ctx->GetU32(4));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)4));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(30) + (uint)0), (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(23) + (uint)0)));
                    // The 16-bit value at node+8 is zero-extended, then appended to the 16-bit
                    // array through register 23 (sp+16), whose cursor advances by 2.
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)8)));
                    Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(3), (ushort)ctx->GetU32(2));
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)2));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(23) + (uint)0), (uint)ctx->GetU32(3));
                    // The counter at sp+24 rises by 14 per item, the table bytes one item
                    // occupies.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(22) + (uint)0)));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)14));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(22) + (uint)0), (uint)ctx->GetU32(2));
                }
                // Moves to the next node; a zero link ends the loop.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                if (ctx->GetU64(16) == (ulong)ctx->GetU64(0))
                    break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
            }
            // Sets the second tag's upper half again, because the sub_00463750 calls inside the
            // loop may have replaced register 5.
            ctx->SetS32(5, (int)1312948224U);
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)28)));
        ctx->SetU64(5, (ulong)((ulong)((ulong)ctx->GetU64(5) | (ulong)21075UL)));
        ctx->SetU64(31, (ulong)2140352UL);
        // Register 19's size value is no longer needed once the header is written, so it is
        // rebuilt as the full second tag, which the loop below writes into each entry.
        ctx->SetS32(19, (int)1312948224U);
        sub_002086C0(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        bool _c1501748 = ctx->GetU64(16) == (ulong)ctx->GetU64(0);
        ctx->SetU64(19, (ulong)((ulong)((ulong)ctx->GetU64(19) | (ulong)21075UL)));
        if (!_c1501748)
        {
            ctx->SetS32(17, -65536);
            ctx->SetU64(17, (ulong)((ulong)((ulong)ctx->GetU64(17) | (ulong)65532UL)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
            while (true)
            {
                bool _c1501860 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                // Same per-item steps as the list-1 loop, except that the tag for the first word
                // array comes from register 19 instead of sp+36.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)40)));
                if (!_c1501860)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
                    ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), (uint)ctx->GetU32(19));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)40)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)3));
                    ctx->SetU64(3, (ulong)((ulong)((ulong)ctx->GetU64(3) & (ulong)ctx->GetU64(17))));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18), (uint)ctx->GetU32(3));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)44)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)4));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4), (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)4)));
                    bool _c1502404 = ctx->GetU64(3) == (ulong)ctx->GetU64(0);
                    ctx->SetS32(4, (int)((int)ctx->GetS32(20) + (int)ctx->GetS32(2)));
                    if (!_c1502404)
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                    }
                    ctx->SetU64(31, (ulong)2140476UL);
                    sub_00463750(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
                    bool _c1502648 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                    ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    if (!_c1502648)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18), (uint)ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
                    bool _c1502932 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    if (!_c1502932)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(30) + (uint)0)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), (uint)ctx->GetU32(4));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)4));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(30) + (uint)0), (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(23) + (uint)0)));
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)8)));
                    Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(3), (ushort)ctx->GetU32(2));
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)2));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(23) + (uint)0), (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(22) + (uint)0)));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)14));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(22) + (uint)0), (uint)ctx->GetU32(2));
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                if (ctx->GetU64(16) == (ulong)ctx->GetU64(0))
                    break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
            }
        }
        // Third list of the second pass; register 19 is rebuilt below as the third tag.
        ctx->SetS32(5, (int)1178664960U);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)28)));
        ctx->SetU64(5, (ulong)((ulong)((ulong)ctx->GetU64(5) | (ulong)19785UL)));
        ctx->SetU64(31, (ulong)2140600UL);
        ctx->SetS32(19, (int)1178664960U);
        sub_002086C0(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        bool _c1504624 = ctx->GetU64(16) == (ulong)ctx->GetU64(0);
        ctx->SetU64(19, (ulong)((ulong)((ulong)ctx->GetU64(19) | (ulong)19785UL)));
        if (!_c1504624)
        {
            ctx->SetS32(17, -65536);
            ctx->SetU64(17, (ulong)((ulong)((ulong)ctx->GetU64(17) | (ulong)65532UL)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
            while (true)
            {
                bool _c1504736 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)40)));
                if (!_c1504736)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
                    ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), (uint)ctx->GetU32(19));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)40)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)3));
                    ctx->SetU64(3, (ulong)((ulong)((ulong)ctx->GetU64(3) & (ulong)ctx->GetU64(17))));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18), (uint)ctx->GetU32(3));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)44)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)4));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4), (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)4)));
                    bool _c1505380 = ctx->GetU64(3) == (ulong)ctx->GetU64(0);
                    ctx->SetS32(4, (int)((int)ctx->GetS32(20) + (int)ctx->GetS32(2)));
                    if (!_c1505380)
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                    }
                    ctx->SetU64(31, (ulong)2140724UL);
                    sub_00463750(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
                    bool _c1505624 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                    ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    if (!_c1505624)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18), (uint)ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
                    bool _c1505908 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    if (!_c1505908)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(30) + (uint)0)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), (uint)ctx->GetU32(4));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)4));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(30) + (uint)0), (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(23) + (uint)0)));
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)8)));
                    Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(3), (ushort)ctx->GetU32(2));
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)2));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(23) + (uint)0), (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(22) + (uint)0)));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)14));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(22) + (uint)0), (uint)ctx->GetU32(2));
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                if (ctx->GetU64(16) == (ulong)ctx->GetU64(0))
                    break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
            }
        }
        // Fourth and last list of the second pass, with the fourth tag in register 19.
        ctx->SetS32(5, (int)1433600000U);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)28)));
        ctx->SetU64(5, (ulong)((ulong)((ulong)ctx->GetU64(5) | (ulong)25970UL)));
        ctx->SetU64(31, (ulong)2140848UL);
        ctx->SetS32(19, (int)1433600000U);
        sub_002086C0(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
        bool _c1507500 = ctx->GetU64(16) == (ulong)ctx->GetU64(0);
        ctx->SetU64(19, (ulong)((ulong)((ulong)ctx->GetU64(19) | (ulong)25970UL)));
        if (!_c1507500)
        {
            ctx->SetS32(17, -65536);
            ctx->SetU64(17, (ulong)((ulong)((ulong)ctx->GetU64(17) | (ulong)65532UL)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
            while (true)
            {
                bool _c1507612 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)40)));
                if (!_c1507612)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6)));
                    ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), (uint)ctx->GetU32(19));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)4));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)40)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3), (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)3));
                    ctx->SetU64(3, (ulong)((ulong)((ulong)ctx->GetU64(3) & (ulong)ctx->GetU64(17))));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18), (uint)ctx->GetU32(3));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)44)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)4));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4), (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)4)));
                    bool _c1508356 = ctx->GetU64(3) == (ulong)ctx->GetU64(0);
                    ctx->SetS32(4, (int)((int)ctx->GetS32(20) + (int)ctx->GetS32(2)));
                    if (!_c1508356)
                    {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3)));
                    }
                    ctx->SetU64(31, (ulong)2140972UL);
                    sub_00463750(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
                    bool _c1508600 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                    ctx->SetU64(3, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    if (!_c1508600)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(18), (uint)ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
                    bool _c1508884 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
                    ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
                    if (!_c1508884)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(30) + (uint)0)));
                    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2), (uint)ctx->GetU32(4));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)4));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(30) + (uint)0), (uint)ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(23) + (uint)0)));
                    ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)8)));
                    Ps2Memory.Write16(ctx, ram, (uint)ctx->GetU32(3), (ushort)ctx->GetU32(2));
                    ctx->SetS32(3, (int)((int)ctx->GetS32(3) + (int)2));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(23) + (uint)0), (uint)ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(22) + (uint)0)));
                    ctx->SetS32(2, (int)((int)ctx->GetS32(2) + (int)14));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(22) + (uint)0), (uint)ctx->GetU32(2));
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                if (ctx->GetU64(16) == (ulong)ctx->GetU64(0))
                    break;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
            }
        }
        // Follows the object's +332 pointer, then that target's +4 word, and reads the word at +84
        // into register 18 as the size of a second buffer.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)28)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(6) + (uint)332)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)4)));
        ctx->SetU64(31, (ulong)2141096UL);
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)84)));
        // Requests the second buffer with the same extra arguments as the first: register 6 = 64,
        // registers 7 and 8 = 0.
        sub_003BD250(ctx, ram);
        ctx->SetU64(7, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(8, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)2141120UL);
        ctx->SetS32(6, 64);
        sub_003BFC60(ctx, ram);
        // Register 16 now holds the second buffer's base; its use as a list-walk pointer is over.
        ctx->SetU64(16, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)2141140UL);
        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
        // sub_0047C480 is called with the second buffer, 0 and the buffer size, in that order.
        sub_0047C480(ctx, ram);
        // Reads header fields +4 (28) and +8 (table + data size) back from the block instead of
        // keeping them in registers.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(20) + (uint)4)));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(20) + (uint)8)));
        // Arguments for sub_0045D858: register 4 = block + 28 (start of the tables), register 5 =
        // table + data size, register 6 = second buffer + 28, register 7 = second buffer size -
        // 28. Register 17 keeps second buffer + 28.
        ctx->SetS32(17, (int)((int)ctx->GetS32(16) + (int)ctx->GetS32(4)));
        ctx->SetS32(7, (int)((int)ctx->GetS32(18) - (int)ctx->GetS32(4)));
        ctx->SetS32(4, (int)((int)ctx->GetS32(20) + (int)ctx->GetS32(4)));
        ctx->SetU64(31, (ulong)2141168UL);
        ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
        sub_0045D858(ctx, ram);
        // Only a positive result continues; zero or a negative value takes the branch that returns
        // -4.
        if (ctx->GetS64(2) > 0)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(20) + (uint)4)));
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(20) + (ulong)ctx->GetU64(0)));
            // The result is stored at block+12 before the header is passed on, so the header the
            // second buffer receives already carries it.
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(20) + (uint)12), (uint)ctx->GetU32(2));
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)2141244UL);
            // Register 4 = (second buffer + 28) - 28, the second buffer's start; registers 5 and 6
            // give the block base and 28 for the sub_00463750 call.
            ctx->SetS32(4, (int)((int)ctx->GetS32(17) - (int)ctx->GetS32(4)));
            sub_00463750(ctx, ram);
            ctx->SetU64(31, (ulong)2141252UL);
            // The packed block is handed to sub_003BFF60 along with the sub_003BD250 result;
            // register 20 is not read after this.
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)2141264UL);
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(20) + (ulong)ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            // Reads fields +12 and +4 of the header now in the second buffer, so register 5 =
            // stored result + 28.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)12)));
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
            // Field +16 is zeroed before sub_003D9878 runs and then receives that call's return
            // value, so the call sees the field as 0.
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)16), (uint)ctx->GetU32(0));
            ctx->SetU64(31, (ulong)2141288UL);
            ctx->SetS32(5, (int)((int)ctx->GetS32(2) + (int)ctx->GetS32(5)));
            sub_003D9878(ctx, ram);
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)28)));
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)16), (uint)ctx->GetU32(5));
            // The object's +336 word alone decides whether the global pair at 4784128+10160 is
            // updated.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + (uint)336)));
            bool _c1517290 = ctx->GetU64(2) == (ulong)ctx->GetU64(0);
            ctx->SetS32(2, (int)4784128);
            if (!_c1517290)
            {
                ctx->SetS32(4, (int)4784128);
                // The old first word is read before the new value is written, so it can be moved
                // into the second word at +10164.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)10160)));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)10160), (uint)ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)10164), (uint)ctx->GetU32(3));
            }
            // The register-5 argument saved at sp+32 picks the last step. If nonzero, it is
            // register 4 for sub_00463750, with the second buffer and its size from register 18 as
            // the other arguments, and register 17 is set to 1.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)32)));
            bool _c1517492 = ctx->GetU64(4) == (ulong)ctx->GetU64(0);
            ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(18) + (ulong)ctx->GetU64(0)));
            if (!_c1517492)
            {
                ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                ctx->SetU64(31, (ulong)2141352UL);
                ctx->SetS32(17, 1);
                sub_00463750(ctx, ram);
            }
            else
            {
                ctx->SetU64(31, (ulong)2141368UL);
                // With a zero argument, sub_0020E748 is called with the object, and its result is
                // passed on to sub_00206EB0.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)28)));
                sub_0020E748(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)28)));
                // Arguments for sub_00206EB0: register 4 = sub_0020E748's result, register 5 = the
                // object's +332 pointer, register 6 = the second buffer, register 7 = the word at
                // +80 of that pointer's +4 target, register 8 = stored result + 28. The return
                // value becomes register 17.
                ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)12)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(6) + (uint)332)));
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(16) + (uint)4)));
                ctx->SetU64(6, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(5) + (uint)4)));
                ctx->SetS32(8, (int)((int)ctx->GetS32(3) + (int)ctx->GetS32(8)));
                ctx->SetU64(31, (ulong)2141408UL);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)80)));
                sub_00206EB0(ctx, ram);
                ctx->SetU64(17, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            }
            ctx->SetU64(31, (ulong)2141420UL);
            // The second buffer goes to sub_003BFF60 on both paths, after its contents were used.
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)2141432UL);
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            ctx->SetS32(2, 1);
            // Tests whether register 17 equals 1; register 2 takes register 17 either way, as the
            // method's result.
            bool _c1518998 = !((ulong)ctx->GetU64(17) == (ulong)ctx->GetU64(2));
            ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
            if (!_c1518998)
            {
                // When the result is 1, the word at 4784128+10160 is copied into 4784128+10164, so
                // both words end up equal.
                ctx->SetS32(2, (int)4784128);
                ctx->SetS32(4, (int)4784128);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + (uint)10160)));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(4) + (uint)10164), (uint)ctx->GetU32(3));
                ctx->SetU64(2, (ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0)));
            }
        }
        else
        {
            // sub_0045D858 returned zero or less: the second buffer and then the packed block go
            // to sub_003BFF60, and neither the global words nor the caller's pointer are touched.
            ctx->SetU64(31, (ulong)2141184UL);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)2141196UL);
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            ctx->SetU64(31, (ulong)2141204UL);
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)2141216UL);
            ctx->SetU64(5, (ulong)((ulong)ctx->GetU64(20) + (ulong)ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            // -4 is the result in register 2 for this branch.
            ctx->SetS32(2, (int)-4);
        }
        // Restores the callee-saved registers from the slots they were saved to; register 2 is not
        // among them, so the result survives.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)192)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)176)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)160)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)144)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)128)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)112)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)96)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)80)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)64)));
        ctx->SetU64(31, (ulong)Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + (uint)48)));
        // Pops the 208-byte frame and returns through OnReturn with the restored return address
        // rather than a C# return value.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)208));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
