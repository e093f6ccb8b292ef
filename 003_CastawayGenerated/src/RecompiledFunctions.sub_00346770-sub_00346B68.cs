/*
 * Guest routines that operate on the CpuContext register file and on emulated RAM through
 * Ps2Memory, passing inputs in r4–r11 and returning results in r2. Register 29 serves as the stack
 * pointer and register 31 as the return address, which is set before each nested call. Every
 * routine starts with RuntimeDispatcher.CheckEntry; all but two end by handing r31 to OnReturn,
 * while sub_003468B8 and sub_00346B60 instead continue straight into the routine that follows
 * them. sub_00346800 fills a record with a 64-byte area at offset 8 and words at offsets 72–92.
 * sub_00346908, sub_00346950 and sub_00346960 read back offsets 8, 76 and 80 of a record whose
 * address sits at offset 12 of their r4. Several wrappers either request 1520 through a helper or
 * use fixed RAM addresses near 5323776 and 5999784.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

// Direct C# recompilation of guest functions.
public static unsafe partial class RecompiledFunctions
{
    /// <summary>sub_00346770 @ 0x346770</summary>
    public static void sub_00346770(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x00346770, ctx, ram)) return;
        // Reserves a 64-byte frame; r16–r18 and r31 are saved in it because the loop keeps its
        // state in r16–r18 across calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Register 0 reads as zero, so adding it acts as a plain move; r3 becomes slot index 0.
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // r18 holds the base of a table of 64 word-sized slots.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Converts the index to a byte offset, for example index 5 gives 20.
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        while (true)
        {
            ctx->SetS32(2, ctx->GetS32(18) + ctx->GetS32(2));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            // A zero word marks an empty slot; r17 is set to the next index on either path.
            bool isEmpty = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(17, ctx->GetS32(3) + 1);
            if (!isEmpty)
            {
                // The slot is cleared before its chain is walked, so the table no longer refers to
                // the chain during the calls.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                bool more;
                do
                {
                    ctx->SetU64(31, 0x3467B0UL);
                    // The next link is read from the node's first word before the node is passed
                    // to sub_003C0480, so the walk does not need the node after the call.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    sub_003C0480(ctx, ram);
                    // The walk stops at a zero link, and r4 moves to the next node for the
                    // following call.
                    more = ctx->GetU64(16) != ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                }
                while (more);
            }
            ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
            // Continues while the new index is below 64, so slots 0 through 63 are visited and the
            // loop ends with r2 at 0.
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 64L ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        }
        // Offset 256 is the word just past the 64 four-byte slots, and it is cleared after every
        // slot has been emptied.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 256u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_003467F0 @ 0x3467f0</summary>
    public static void sub_003467F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003467F0, ctx, ram)) return;
        // Does no work beyond the entry check and returns with all registers unchanged.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_003467F8 @ 0x3467f8</summary>
    public static void sub_003467F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003467F8, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00346800 @ 0x346800</summary>
    public static void sub_00346800(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346800, ctx, ram)) return;
        // Reserves a 112-byte frame and saves r16–r21, then parks the inputs r7, r8, r9, r11 and
        // r10 in them so they survive the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(17, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(11) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(21, ctx->GetU64(10) + ctx->GetU64(0));
        // r18 is the record being filled; r5 goes to offset 4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(5));
        ctx->SetS32(4, ctx->GetS32(18) + 8);
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(31, 0x34684CUL);
        ctx->SetS32(6, 64);
        // Calls sub_0047CD78 with destination record+8, source r6 and count 64.
        sub_0047CD78(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 76u, ctx->GetU32(16));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 80u, ctx->GetU32(17));
        ctx->SetU64(31, 0x346860UL);
        // Offset 71 is 8+64−1, the last byte of the 64-byte area, and it is forced to zero
        // whatever the call left there.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 71u, (byte)ctx->GetU32(0));
        // The result of this first call on r9 is not used; r4 is reloaded before the second call
        // because the callee may change it.
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(31, 0x346868UL);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        // Tests whether the second result plus one is below 351 (signed): a result of 349 gives
        // 350, so r9 is stored; a result of 350 gives 351, so the constant is stored instead.
        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 351L ? 1 : 0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 72u, ctx->GetU32(19));
        }
        else
        {
            // Builds 5046272+25992 = 5072264 and stores it at offset 72 in place of r9.
            ctx->SetS32(2, 5046272);
            ctx->SetS32(2, ctx->GetS32(2) + 25992);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 72u, ctx->GetU32(2));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 84u, ctx->GetU32(20));
        // Returns the record address in r2; offsets 84 and 88 receive r11 and r10, and offset 92
        // is cleared.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 88u, ctx->GetU32(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 92u, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_003468B8 @ 0x3468b8</summary>
    public static void sub_003468B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003468B8, ctx, ram)) return;
        // Raises r29 by 16 before sub_003468C0 lowers it again, so that routine's frame lands at
        // the caller's original r29, and r29 ends 16 higher than it was on entry.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        sub_003468C0(ctx, ram);
    }

    /// <summary>sub_003468C0 @ 0x3468c0</summary>
    public static void sub_003468C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003468C0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x3468D0UL);
        // Whatever sub_003D98D0 leaves in r2 is passed back unchanged.
        sub_003D98D0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_003468E0 @ 0x3468e0</summary>
    public static void sub_003468E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003468E0, ctx, ram)) return;
        // Swaps the argument roles: sub_0047C808 receives the old r5 first and old r4+8 second.
        ctx->SetS32(2, ctx->GetS32(4) + 8);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x3468F8UL);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0047C808(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Unsigned compare with 1, so r2 becomes 1 only when the call returned 0; a return of 5 or
        // of any negative value gives 0.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1ul ? 1 : 0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00346908 @ 0x346908</summary>
    public static void sub_00346908(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346908, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // Reads the record address stored at offset 12 of r4 and uses its offset 8 as the source.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x346930UL);
        ctx->SetS32(5, ctx->GetS32(2) + 8);
        // sub_0047CD78 receives destination r5, source record+8 and the unchanged r6 as its count;
        // its r2 result is returned as is.
        sub_0047CD78(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(17));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // The offset 4294967295 wraps to −1, so the zero goes into the last byte of the copied
        // range, for example at 0x103F for destination 0x1000 and count 64.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 4294967295u, (byte)ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00346950 @ 0x346950</summary>
    public static void sub_00346950(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346950, ctx, ram)) return;
        // Goes through the record address at offset 12 of r4 and returns the word at its offset
        // 76, one of the words sub_00346800 fills.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00346960 @ 0x346960</summary>
    public static void sub_00346960(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346960, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        // Same path as sub_00346950, but returns offset 80.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 80u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00346970 @ 0x346970</summary>
    public static void sub_00346970(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346970, ctx, ram)) return;
        // The bit pattern travels through r1 into FPU register 0 before the 32-bit store to offset
        // 16 of r4; both registers keep it afterwards.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetFpuBits(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00346980 @ 0x346980</summary>
    public static void sub_00346980(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346980, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        // Clears the word at 5308416+15404 = 5323820, which is offset 44 of the block that
        // sub_00346990 uses.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 15404u, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00346990 @ 0x346990</summary>
    public static void sub_00346990(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346990, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // Passes the bottom 16 bytes of the frame as scratch space in r5, with the block at
        // 5308416+15360 = 5323776 in r6.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(2) + 15360);
        // The bit pattern goes to FPU register 12 as an extra argument for sub_0018C4E8, while r4
        // is passed through unchanged.
        ctx->SetS32(1, 1148846080);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 0x3469B8UL);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0018C4E8(ctx, ram);
        // A zero result from sub_0018C4E8 makes the routine return 1 without reading the block.
        bool failed = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!failed)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            // Tests the bit of value 16 in the word at block+28: a word of 0x13 has it set and
            // returns 0, while 0x0F does not and returns 1.
            ctx->SetU64(3, ctx->GetU64(3) & 16ul);
            bool b = ctx->GetU64(3) != ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b)
            {
                ctx->SetS32(2, 1);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_003469E8 @ 0x3469e8</summary>
    public static void sub_003469E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003469E8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x3469F8UL);
        // Asks sub_00346AF0 for 1520, then hands its r2 result to sub_00330070, whose r2 is
        // returned.
        ctx->SetS32(4, 1520);
        sub_00346AF0(ctx, ram);
        ctx->SetU64(31, 0x346A00UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00330070(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00346A10 @ 0x346a10</summary>
    public static void sub_00346A10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346A10, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        // The caller's r4 is moved to r5 before r4 is loaded with 1520.
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x346A24UL);
        ctx->SetS32(4, 1520);
        // sub_00346B50 returns its r5, so r4 for sub_00330070 ends up as the caller's original r4
        // and the 1520 has no effect.
        sub_00346B50(ctx, ram);
        ctx->SetU64(31, 0x346A2CUL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00330070(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00346A38 @ 0x346a38</summary>
    public static void sub_00346A38(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346A38, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x346A48UL);
        // Calls sub_00330240 with the caller's r4 and 2 as the second argument.
        ctx->SetS32(5, 2);
        sub_00330240(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00346A58 @ 0x346a58</summary>
    public static void sub_00346A58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346A58, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        // With a zero r4, no call is made and the routine simply returns.
        bool isNull = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!isNull)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(5, 3);
            // The object's first word addresses a table: the signed halfword at offset 48 is added
            // to the object address, for example 0xFFF8 gives −8, and the word at offset 52 is the
            // target.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x346A80UL);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            // Calls the target address with the adjusted object in r4 and 3 in r5.
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00346A90 @ 0x346a90</summary>
    public static void sub_00346A90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346A90, ctx, ram)) return;
        ctx->SetS32(2, 6029312);
        // Returns the address 6029312−29528 = 5999784.
        ctx->SetS32(2, ctx->GetS32(2) + -29528);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00346AA0 @ 0x346aa0</summary>
    public static void sub_00346AA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346AA0, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // The offset 4294937780 wraps to −29516, so this reads the word at 5999796, 12 bytes past
        // the address from sub_00346A90; r3 keeps 6029312.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294937780u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00346AB0 @ 0x346ab0</summary>
    public static void sub_00346AB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346AB0, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // The wrapped offset gives −29512, so this reads the word at 5999800.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294937784u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00346AC0 @ 0x346ac0</summary>
    public static void sub_00346AC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346AC0, ctx, ram)) return;
        ctx->SetS32(3, 6029312);
        // Reads the 16-bit value at 5999804 and widens it with zeros, not with the sign.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4294937788u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00346AF0 @ 0x346af0</summary>
    public static void sub_00346AF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346AF0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x346B08UL);
        // The requested amount is kept in r17 because it is needed again for the second and third
        // calls.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x346B20UL);
        ctx->SetS32(6, 16);
        // sub_003BFC60 receives the result of sub_003BD250, the amount, 16, and zeros in r7 and
        // r8.
        sub_003BFC60(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x346B34UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // sub_0047C480 receives the pointer from sub_003BFC60, 0 and the amount.
        sub_0047C480(ctx, ram);
        // The value returned is the result of sub_003BFC60, not that of the last call.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00346B50 @ 0x346b50</summary>
    public static void sub_00346B50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346B50, ctx, ram)) return;
        // Returns r5 and ignores r4.
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00346B58 @ 0x346b58</summary>
    public static void sub_00346B58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346B58, ctx, ram)) return;
        // Returns the word at offset 1388 of r4.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1388u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>sub_00346B60 @ 0x346b60</summary>
    public static void sub_00346B60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346B60, ctx, ram)) return;
        // Stores whatever r3 holds on entry at offset 916 of r4, then continues into sub_00346B68.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 916u, ctx->GetU32(3));
        sub_00346B68(ctx, ram);
    }

    /// <summary>sub_00346B68 @ 0x346b68</summary>
    public static void sub_00346B68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00346B68, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x346B78UL);
        // r4 is overwritten with 1520, so the caller's r4 is not passed on; the result of
        // sub_00346C70 becomes the argument for sub_0034CB78.
        ctx->SetS32(4, 1520);
        sub_00346C70(ctx, ram);
        ctx->SetU64(31, 0x346B80UL);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0034CB78(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
