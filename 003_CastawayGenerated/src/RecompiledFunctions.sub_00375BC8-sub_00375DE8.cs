/*
 * Replaces the two top entries of a word array, held by the structure passed in register 4, with
 * one node and shrinks the array by one. The node is taken from a global word when sub_003636D0
 * returns 7 and a bit test on the two entries allows it. Otherwise a node is built: it is popped
 * from a global linked list, or made by sub_003AD6B8 and sub_003ACB48, and its offset 12 gets one
 * entry's sub_003A8700 result shifted by the other's. Handlers named in offset-8 tables are then
 * called through RuntimeDispatcher.CallIndirect, once for the node and once for each of the two
 * entries. sub_00375DE8 only does the entry check and returns.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x00375bc8 (size=544)
    public static unsafe void sub_00375BC8(CpuContext* ctx, byte* ram)
    {
        // If CheckEntry returns true, the whole body is skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x00375BC8u, ctx, ram))
            return;
        // Reserves a 112-byte frame for 128-bit saves of registers 16–21 and a 64-bit save of
        // register 31; the restores at the end use the same offsets and frame size.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // Register 17 keeps the structure pointer across every call below; register 18 starts at
        // zero and ends up holding the replacement node.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Word 0 of the structure is the entry count and word 8 is the base of a 4-byte array.
        // Adding 4294967292u wraps to subtracting 4, so register 19 gets index count-2 and
        // register 16 gets index count-1; with count 3 and base 0x1000 these are the words at
        // 0x1004 and 0x1008.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetS32(3, ctx->GetS32(2) + -1);
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
        ctx->SetU64(31, 0x00375C18uL); // Link for jal 0x003636d0
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        sub_003636D0(ctx, ram);
        ctx->SetS32(3, 7);
        // Any return value other than 7 leaves register 18 zero and forces the build path.
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            // (word >> 4) & 1, xored with 1, is 1 when bit 4 is clear. The global node is loaded
            // if bit 4 is clear in the count-2 entry or, failing that, in the count-1 entry.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(2, ctx->GetS32(2) >> 4);
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
            var firstFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5439488);
            var loadNode = !firstFlagClear;
            if (firstFlagClear)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
                loadNode = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 5439488);
            }
            if (loadNode)
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294945772u));
        }
        // A zero global word also falls through to the build path.
        if (ctx->GetU64(18) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        else
        {
            // The shift amount is the low five bits of the top entry's result, and the shifted
            // value is the other entry's result; results 3 and -64 give -64 >> 3 = -8, kept in
            // register 19.
            ctx->SetU64(31, 0x00375C68uL); // Link for jal 0x003a8700
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003A8700(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00375C74uL); // Link for jal 0x003a8700
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003A8700(ctx, ram);
            ctx->SetS32(19, ctx->GetS32(2) >> ((int)ctx->GetU32(16) & 31));
            ctx->SetS32(7, 4849664);
            // The global word heads a list linked through offset 12; zero means the list is empty.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772u));
            var freeListEmpty = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, 4849664);
            if (!freeListEmpty)
            {
                // Popping moves the head to the node's offset-12 link and sets bit 2 of the node's
                // first word.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964u));
                ctx->SetU64(6, ctx->GetU64(2) | 4UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772u, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                // The node is appended to a second global structure's array, at the index held in
                // its offset 4, only while that index is below its offset-0 word (signed);
                // otherwise and-ing with -5 clears bit 2 again, so bit 2 stays set only on
                // appended nodes.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1UL : 0UL);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                    ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
                }
                else
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                }
                // Offset 12 held the list link until now; overwriting it with the shifted value
                // unchains the node.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(19));
                ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                // The fresh node comes from sub_003AD6B8 with 16 in register 5, gets sub_003ACB48
                // with 7, and has its offset 8 set to a fixed table address.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 16);
                ctx->SetU64(31, 0x00375CF4uL); // Link for jal 0x003ad6b8
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, 7);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00375D08uL); // Link for jal 0x003acb48
                ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5242880);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(19));
                ctx->SetS32(3, ctx->GetS32(3) + -27280);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
            }
            // Re-reads the count, since the calls above may have changed the structure.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        }
        // With fewer than two entries (signed, so a negative count too), no handlers run and the
        // array is left unchanged.
        ctx->SetU64(2, ctx->GetS64(2) < 2L ? 1UL : 0UL);
        var enoughEntries = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(21, 2);
        if (enoughEntries)
        {
            // The node's table gives a signed 16-bit offset at 8, added to the node address for
            // register 4, and a handler at 12. Registers 19 and 20 keep the upper halves so that
            // registers 5 and 6 can be rebuilt after each call.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(6, 5111808);
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
            ctx->SetS32(5, ctx->GetS32(5) + -6328);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            ctx->SetS32(6, ctx->GetS32(6) + -6424);
            ctx->SetS32(7, 211);
            var handler = ctx->GetU32(3);
            ctx->SetU64(31, 0x00375D5CuL); // Link for jalr $3
            ctx->SetS32(16, 1);
            RuntimeDispatcher.CallIndirect(handler, ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            {
                bool keepLooping;
                // Runs exactly twice, on index count-1 and then count-2: the counter goes 1 to 2
                // to 3, and 2 < 3 ends the loop. Each entry's table gives an offset at 16 and a
                // handler at 20, which is called with 220 in register 7.
                do
                {
                    ctx->SetS32(5, ctx->GetS32(20) + -6328);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    ctx->SetS32(6, ctx->GetS32(19) + -6424);
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(16));
                    ctx->SetS32(7, 220);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                    var entryHandler = ctx->GetU32(8);
                    ctx->SetU64(31, 0x00375D98uL); // Link for jalr $8
                    ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(entryHandler, ctx, ram);
                    ctx->SetU64(2, ctx->GetS64(21) < ctx->GetS64(16) ? 1UL : 0UL);
                    keepLooping = ctx->GetU64(2) == ctx->GetU64(0);
                    // The count is re-read after each handler call, so indices follow any change a
                    // handler makes.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                } while (keepLooping);
            }
            // The node overwrites slot count-2 and the count drops by one; count 5 becomes 4 with
            // the node at index 3.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
            ctx->SetS32(2, ctx->GetS32(2) + -2);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(18));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(3, ctx->GetS32(3) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        }
        // Restores the saved registers from the same frame offsets and releases the frame before
        // OnReturn gets register 31.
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

    // 0x00375de8
    public static unsafe void sub_00375DE8(CpuContext* ctx, byte* ram)
    {
        // Nothing besides the entry check runs before returning through register 31.
        if (RuntimeDispatcher.CheckEntry(0x00375DE8u, ctx, ram))
            return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
