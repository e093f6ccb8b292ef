/*
 * These five routines work on an emulated MIPS register file (ctx) and on guest memory (ram).
 * Register 29 is $sp, register 31 holds the return address and register 0 supplies zero, so "x +
 * reg0" is a plain move. Each routine may exit at once through RuntimeDispatcher.CheckEntry.
 * Otherwise it takes a stack frame from $sp, saves what it needs, reads and writes fixed guest
 * addresses and calls other routines directly or through RuntimeDispatcher.CallIndirect, then
 * restores its frame and passes the saved return address to RuntimeDispatcher.OnReturn. Arguments
 * go in $a0-$a3 (registers 4-7) and above, and results come back in $v0 (register 2) or $f0. State
 * is shared through fixed addresses: the word at 0x49A710 is passed on by sub_003063D0, while
 * sub_003064A0 hands it to sub_003C0480 and then zeroes it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Makes four calls in order: sub_00301E90 gets two fields of a structure, sub_00360EB8 gets
    /// the address of a 16-word table built on the stack, sub_00363660 gets the object returned by
    /// sub_003AD6B8 after its first word is set, and sub_0034F6E0 gets the word at 0x49A710.
    /// </summary>
    public static void sub_003063D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003063D0, ctx, ram)) return;
        // Adding 0xFFFFFFB0 as a 32-bit value subtracts 0x50, giving an 80-byte frame: the table
        // uses offsets 0x00-0x3C and $ra is saved at 0x40.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0xFFFFFFB0));
        ctx->SetS32(3, unchecked((int)0x004A0000));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x40), ctx->GetU64(31));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // The word at 0x4A0728 is a pointer. Its fields at +0x18 and +0x1C become $a0 and $a1 for
        // sub_00301E90, and $a2 is already zero.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x728))));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x1C))));
        ctx->SetU64(31, unchecked((ulong)(int)0x003063F0));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x18))));
        sub_00301E90(ctx, ram);
        ctx->SetS32(2, unchecked((int)0x00510000));
        ctx->SetS32(3, unchecked((int)0x00000040));
        // $a1 for sub_00360EB8 is the word at 0x5150D0 (0x510000 + 0x50D0). $a0 is set to $sp, so
        // the callee gets the table's address.
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x50D0))));
        ctx->SetS32(9, unchecked((int)0x00000200));
        ctx->SetS32(10, unchecked((int)0x00000100));
        ctx->SetS32(11, unchecked((int)0x00000180));
        ctx->SetS32(12, unchecked((int)0x00000080));
        ctx->SetU64(6, ctx->GetU64(0) | 0x8000);
        ctx->SetS32(7, unchecked((int)0x0000000A));
        ctx->SetS32(8, 1);
        ctx->SetS32(2, unchecked((int)0x00000400));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // Table contents by offset: 0x200 at 0x00 and 0x04; 0x40 at 0x08, 0x10 and 0x1C; 0x100 at
        // 0x0C and 0x14; 0x180 at 0x18 and 0x20; 0x80 at 0x24 and 0x30; 0x8000 at 0x28; 0x400 at
        // 0x2C; 10 at 0x34; 0 at 0x38; 1 at 0x3C. Every store must finish before sub_00360EB8
        // runs.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x1C), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x2C), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x08), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x10), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x04), ctx->GetU32(9));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x14), ctx->GetU32(10));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x20), ctx->GetU32(11));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x28), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x24), ctx->GetU32(12));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x34), ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x3C), ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x00), ctx->GetU32(9));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x0C), ctx->GetU32(10));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x18), ctx->GetU32(11));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x30), ctx->GetU32(12));
        ctx->SetU64(31, unchecked((ulong)(int)0x00306464));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x38), ctx->GetU32(0));
        sub_00360EB8(ctx, ram);
        ctx->SetS32(2, 5439488);
        ctx->SetS32(5, 4);
        ctx->SetU64(31, unchecked((ulong)(int)0x00306474));
        // 5439488 is 0x530000. Adding 0xFFFF9918 wraps in 32 bits to 0x529918, and the word there
        // becomes $a0, with $a1 = 4.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFF9918))));
        sub_003AD6B8(ctx, ram);
        ctx->SetS32(3, unchecked((int)0x004B0000));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 0x00004228));
        ctx->SetU64(31, unchecked((ulong)(int)0x00306488));
        // $v0 from sub_003AD6B8 is used as an address. Its first word gets 0x4B4228 (0x4B0000 +
        // 0x4228), and the same pointer, already copied to $a0, goes to sub_00363660.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(3));
        sub_00363660(ctx, ram);
        ctx->SetS32(2, unchecked((int)0x004A0000));
        ctx->SetU64(31, unchecked((ulong)(int)0x00306494));
        // 0x4A0000 + 0xFFFFA710 wraps to 0x49A710.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0xFFFFA710))));
        sub_0034F6E0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x40)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x50));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// $a0 (an object) is kept in $s1 and $a1 in $s2. The routine zeroes the pointer words at
    /// 0x49A710, 0x49A728 and object+0x370 after handing them to a callee, runs sub_0047C480 over
    /// four regions, and clears 0x49A708. It ends with a call that runs only when bit 0 of $a1 is
    /// set.
    /// </summary>
    public static void sub_003064A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003064A0, ctx, ram)) return;
        // This is a 64-byte frame. $s0-$s2 are saved with Write128 so that all 128 bits of each
        // register come back at exit.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0xFFFFFFC0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, unchecked((ulong)(int)0x003064C4));
        ctx->SetS32(16, unchecked((int)0x004A0000));
        sub_00344C08(ctx, ram);
        // If the word at 0x49A710 is nonzero, it goes to sub_003C0480 and is then zeroed. Both
        // branches load 0x520000 into $s0 for the next read.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0xFFFFA710))));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(16, unchecked((int)0x00520000));
        }
        else
        {
        ctx->SetU64(31, unchecked((ulong)(int)0x003064D8));
        sub_003C0480(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0xFFFFA710), ctx->GetU32(0));
        ctx->SetS32(16, unchecked((int)0x00520000));
        }
        // If the word at 0x52583C is nonzero, sub_003BD250 runs first. Its $v0 becomes $a0 for
        // sub_003BFF60, and $a1 is the same word read again after that first call.
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x583C))));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
        ctx->SetU64(31, unchecked((ulong)(int)0x003064F4));
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x583C))));
        ctx->SetU64(31, unchecked((ulong)(int)0x00306500));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        }
        ctx->SetU64(31, unchecked((ulong)(int)0x00306508));
        // $s0 goes back to 0x4A0000 for the 0x49A728 access further down. As a callee-saved
        // register it keeps that value across the calls in between.
        ctx->SetS32(16, unchecked((int)0x004A0000));
        sub_00361460(ctx, ram);
        ctx->SetS32(4, unchecked((int)0x00520000));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // The four sub_0047C480 calls all take $a0 = region address, $a1 = 0 and $a2 = count:
        // 0x526CC8 with 0x2710 (10000), 0x525848 with 0x400, 0x511A90 with 0x780, and 0x525C50
        // with 4.
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00006CC8));
        ctx->SetU64(31, unchecked((ulong)(int)0x0030651C));
        ctx->SetS32(6, unchecked((int)0x00002710));
        sub_0047C480(ctx, ram);
        ctx->SetS32(4, unchecked((int)0x00520000));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00005848));
        ctx->SetU64(31, unchecked((ulong)(int)0x00306530));
        ctx->SetS32(6, unchecked((int)0x00000400));
        sub_0047C480(ctx, ram);
        ctx->SetS32(3, unchecked((int)0x004A0000));
        ctx->SetS32(4, unchecked((int)0x00510000));
        // 0x4A0000 + 0xFFFFA708 wraps to 0x49A708, which is cleared between the second and third
        // calls.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0xFFFFA708), ctx->GetU32(0));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00001A90));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, unchecked((ulong)(int)0x0030654C));
        ctx->SetS32(6, unchecked((int)0x00000780));
        sub_0047C480(ctx, ram);
        ctx->SetS32(4, unchecked((int)0x00520000));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, 4);
        ctx->SetU64(31, unchecked((ulong)(int)0x00306560));
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00005C50));
        sub_0047C480(ctx, ram);
        ctx->SetU64(31, unchecked((ulong)(int)0x00306568));
        // The word at 0x49A728 goes to sub_004525B8 even when it is zero, and is zeroed afterward
        // in every case.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0xFFFFA728))));
        sub_004525B8(ctx, ram);
        ctx->SetS32(4, unchecked((int)0x00520000));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0xFFFFA728), ctx->GetU32(0));
        ctx->SetU64(31, unchecked((ulong)(int)0x00306578));
        // $a0 = 0x526CC0, eight bytes below the first region passed to sub_0047C480.
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00006CC0));
        sub_003FFFF8(ctx, ram);
        ctx->SetU64(31, unchecked((ulong)(int)0x00306580));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003611D8(ctx, ram);
        // The object's word at +0x370 is handled like 0x49A710: if nonzero it goes to sub_003C0480
        // and is zeroed. Then sub_003DC908 gets object+0x358 and 2.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x370))));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)(ctx->GetS32(17) + 0x358));
        }
        else
        {
        ctx->SetU64(31, unchecked((ulong)(int)0x00306594));
        sub_003C0480(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x370), ctx->GetU32(0));
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 0x358));
        }
        ctx->SetU64(31, unchecked((ulong)(int)0x003065A4));
        ctx->SetS32(5, 2);
        sub_003DC908(ctx, ram);
        // sub_0040B620 gets the object and 0.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, unchecked((ulong)(int)0x003065B0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0040B620(ctx, ram);
        // Bit 0 of the original $a1 decides whether sub_003BFF60 is called with sub_003BD250's
        // result and the object. For example, $a1 = 3 makes the call and $a1 = 2 skips it.
        ctx->SetU64(2, ctx->GetU64(18) & 1);
        bool cmp = ctx->GetU64(2) == ctx->GetU64(0);
        // $s0 is restored before the branch and again after the calls, so it holds the caller's
        // value on both paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30)));
        if (!cmp)
        {
        ctx->SetU64(31, unchecked((ulong)(int)0x003065C4));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, unchecked((ulong)(int)0x003065D0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x40));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Writes $t1-$t3 (registers 9-11) as 64-bit values and $f12, $f14, $f16 and $f18 into a
    /// 96-byte frame, then gives the frame back and returns. $sp ends where it started and no other
    /// register changes.
    /// </summary>
    public static void sub_003065E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003065E8, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0xFFFFFFA0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x48), ctx->GetU64(9));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x50), ctx->GetU64(10));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x58), ctx->GetU64(11));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x38), ctx->GetFpuBits(12)); // swc1 $f12, 0x38($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x3C), ctx->GetFpuBits(14)); // swc1 $f14, 0x3C($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x40), ctx->GetFpuBits(16)); // swc1 $f16, 0x40($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x44), ctx->GetFpuBits(18)); // swc1 $f18, 0x44($sp)
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x60));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// $a0 is an object and $t0 (register 8) is a count. If the object's word at +0x350 is zero,
    /// the routine only returns. Otherwise it copies the low 32 bits of successive 8-byte stack
    /// slots, starting at 0x78, into a packed word array at $sp. It then calls sub_00344AE0 with
    /// $t0 = words copied, $t1 = $sp and $t4 = the original count; $a0-$a3 are unchanged.
    /// </summary>
    public static void sub_00306610(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00306610, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0xFFFFFF70));
        // The count is copied to $t4 because $t0 becomes the loop counter.
        ctx->SetU64(12, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x20), ctx->GetU64(31));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 0x350))));
        // Integer registers 9-11 land in consecutive 8-byte slots at 0x78, 0x80 and 0x88, which
        // the loop reads in that order.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x78), ctx->GetU64(9));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x80), ctx->GetU64(10));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x88), ctx->GetU64(11));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x68), ctx->GetFpuBits(12)); // swc1 $f12, 0x68($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x6C), ctx->GetFpuBits(14)); // swc1 $f14, 0x6C($sp)
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x70), ctx->GetFpuBits(16)); // swc1 $f16, 0x70($sp)
        bool cmp = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 0x74), ctx->GetFpuBits(18)); // swc1 $f18, 0x74($sp)
        if (!cmp)
        {
        ctx->SetS32(10, (int)(ctx->GetS32(29) + 0x78));
        // A count of zero or less skips the loop and leaves $t0 = 0.
        bool cmp2 = ctx->GetS64(12) <= 0L;
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cmp2)
        {
        ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
        // $t2 starts 8 bytes past the slot it reads; each read at -8 makes up for that.
        ctx->SetS32(10, (int)(ctx->GetS32(10) + 0x8));
        do
        {
            // The loop stops when the counter reaches the count or 5, whichever comes first. With
            // count 3, slots 0x78, 0x80 and 0x88 go to 0x00, 0x04 and 0x08, and $t0 ends at 3.
            // With count 8, it copies five words, the last two from $sp+0x90 and $sp+0x98, and $t0
            // ends at 5.
            ctx->SetS32(8, (int)(ctx->GetS32(8) + 1));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(10) + 0xFFFFFFF8))));
            ctx->SetU64(3, ctx->GetS64(8) < ctx->GetS64(12) ? 1UL : 0UL);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(9)), ctx->GetU32(2));
            bool cmp3 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(9, (int)(ctx->GetS32(9) + 0x4));
            if (cmp3)
                break;
            ctx->SetU64(2, ctx->GetS64(8) < 5L ? 1UL : 0UL);
            cmp3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(10, (int)(ctx->GetS32(10) + 0x8));
            if (cmp3)
                break;
        }
        while (true);
        }
        ctx->SetU64(31, unchecked((ulong)(int)0x00306684));
        // $t1 is reset to the start of the array, because the loop moved it forward.
        ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00344AE0(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x20)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x90));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// After sub_00301800, nothing more runs unless the object's word at +0x350 is nonzero. In that
    /// case the routine makes three indirect calls through the object at 0x4A0678, stores their
    /// float results, calls fixed routines that use a helper object cached at 0x492F40, and adds a
    /// clamped value to a running total.
    /// </summary>
    public static void sub_00306690(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00306690, ctx, ram)) return;
        // This is a 112-byte frame. $s0-$s5 are saved as full 128-bit values, and $ra is saved at
        // 0x00.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0xFFFFFF90));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x60), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x50), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x40), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00), ctx->GetU64(31));
        ctx->SetU64(31, unchecked((ulong)(int)0x003066B8));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_00301800(ctx, ram);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0x350))));
        bool cmp = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(19, unchecked((int)0x004A0000));
        if (!cmp)
        {
        ctx->SetS32(2, unchecked((int)0x00580000));
        // The word at 0x4A0678 is an object whose first word points to a table. The table entry at
        // +0x28 is a signed 16-bit offset added to the object pointer to form $a0, and the entry
        // at +0x2C is the address passed to CallIndirect. $a1 is 0x57B2E8 (0x580000 + 0xFFFFB2E8)
        // and is kept in $s2, so all three calls use the same slot and argument.
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x678))));
        ctx->SetS32(18, (int)(ctx->GetS32(2) + 0xFFFFB2E8));
        ctx->SetS32(3, unchecked((int)0x00510000));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7)))));
        // $s5 = 0x513968, $s4 = object+0x358 and $s1 = 0x490000. These stay valid across every
        // later call.
        ctx->SetS32(21, (int)(ctx->GetS32(3) + 0x00003968));
        ctx->SetS32(20, (int)(ctx->GetS32(16) + 0x358));
        ctx->SetS32(17, unchecked((int)0x00490000));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(6) + 0x28))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 0x2C))));
        uint t0 = ctx->GetU32(2);
        ctx->SetU64(31, unchecked((ulong)(int)0x003066F8));
        ctx->SetS32(4, (int)(ctx->GetS32(7) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(unchecked((uint)(int)t0), ctx, ram);
        // The object and its table are read again after the call, so any change the callee made is
        // picked up.
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x678))));
        ctx->SetS32(7, unchecked((int)0x004A0000));
        // The float at 0x51396C is subtracted from the call's $f0, and the result is stored at
        // 0x49A760. 0x51396C is written only by the third call's result at the end of a previous
        // run.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 0x4))); // lwc1 $f1, 0x4($s5)
        ctx->SetS32(16, unchecked((int)0x00510000));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)))));
        ctx->SetS32(16, (int)(ctx->GetS32(16) + 0x00003960));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]); // sub.s $f0, $f0, $f1
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0x28))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x2C))));
        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
        uint t0_2 = ctx->GetU32(2);
        ctx->SetU64(31, unchecked((ulong)(int)0x0030672C));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 0xFFFFA760), ctx->GetFpuBits(0)); // swc1 $f0, 0xFFFFA760($a3)
        RuntimeDispatcher.CallIndirect(unchecked((uint)(int)t0_2), ctx, ram);
        // 0xFFFF0000 is sign-extended and ORed with 0xFFFF, giving all ones (-1) as $a1.
        // sub_003DC988 gets that with object+0x358.
        ctx->SetS32(5, unchecked((int)0xFFFF0000));
        // The second call's $f0 is stored at 0x513964 (0x510000 + 0x3960 + 4).
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(16) + 0x0004), ctx->GetFpuBits(0)); // swc1 $f0, 0x4($s0)
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, unchecked((ulong)(int)0x00306740));
        ctx->SetU64(5, ctx->GetU64(5) | 0xFFFF);
        sub_003DC988(ctx, ram);
        // The helper object at 0x492F40 is created on first use. sub_003C03B0(16) returns a value
        // that goes to sub_00280568, and that result is cached, then passed to sub_00280898.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x2F40))));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
        ctx->SetU64(31, unchecked((ulong)(int)0x00306754));
        ctx->SetS32(4, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, unchecked((ulong)(int)0x0030675C));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00280568(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x2F40), ctx->GetU32(2));
        }
        ctx->SetU64(31, unchecked((ulong)(int)0x00306768));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x2F40))));
        sub_00280898(ctx, ram);
        ctx->SetU64(31, unchecked((ulong)(int)0x00306770));
        sub_0033C948(ctx, ram);
        ctx->SetU64(31, unchecked((ulong)(int)0x00306778));
        sub_0034F788(ctx, ram);
        // $v0 from sub_0034F788 is clamped to 0..66. Anything not above -1 becomes 0, and anything
        // not below 67 becomes 66. For example, -4 becomes 0, 80 becomes 66 and 12 stays 12.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(4, 66);
        ctx->SetS32(2, unchecked((int)0xFFFFFFFF));
        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(16) ? 1UL : 0UL);
        if (ctx->GetU64(2) == 0)
            ctx->SetU64(16, ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetS64(16) < 67L ? 1UL : 0UL);
        if (ctx->GetU64(3) == 0)
            ctx->SetU64(16, ctx->GetU64(4));
        ctx->SetU64(31, unchecked((ulong)(int)0x0030679C));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The clamped value goes to sub_00362EF0 and is then added to the word at 0x5151CC
        // (0x514D30 + 0x49C).
        sub_00362EF0(ctx, ram);
        ctx->SetS32(3, unchecked((int)0x00510000));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x2F40))));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 0x00004D30));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 0x49C))));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
        // The cache at 0x492F40 is checked again and created the same way if it is zero, before it
        // goes to sub_002808F8.
        bool cmp2 = !(ctx->GetU64(4) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 0x49C), ctx->GetU32(2));
        if (!cmp2)
        {
        ctx->SetU64(31, unchecked((ulong)(int)0x003067C0));
        ctx->SetS32(4, 16);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, unchecked((ulong)(int)0x003067C8));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00280568(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 0x2F40), ctx->GetU32(2));
        }
        ctx->SetU64(31, unchecked((ulong)(int)0x003067D4));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 0x2F40))));
        sub_002808F8(ctx, ram);
        ctx->SetU64(31, unchecked((ulong)(int)0x003067DC));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // sub_003DC9A8 gets the same $s4 argument that sub_003DC988 got.
        sub_003DC9A8(ctx, ram);
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 0x678))));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6)))));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0x28))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0x2C))));
        uint t0_3 = ctx->GetU32(3);
        ctx->SetU64(31, unchecked((ulong)(int)0x003067F8));
        ctx->SetS32(4, (int)(ctx->GetS32(6) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(unchecked((uint)(int)t0_3), ctx, ram);
        // The third call's result is stored at 0x51396C, which is the value the first subtraction
        // reads on the next run.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(21) + 0x0004), ctx->GetFpuBits(0)); // swc1 $f0, 0x4($s5)
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x60)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x50)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x40)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x30)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x20)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 0x10)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 0x00)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x70));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
