/*
 * Two nearly identical routines each take or build a node, put an object with a 16-bit counter
 * into it, append it to a caller's list, call a method through the node's table, and then pass
 * control to a final routine. A node comes from a singly linked chain whose head word is at
 * 0x0049F640 (0x004A0000 plus the wrapped offset 4294964800u, that is, minus 2496). Only when that
 * chain is empty is a node obtained through sub_003AD6B8 and sub_003A4BC0 instead. Both routines
 * read a 4-byte slot through a cursor pointer in register 5 and advance the cursor past it. They
 * differ only in the routine called last: sub_003737D0 or sub_0036D230.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Inputs arrive in register 4 (a list with its count at +0 and its item array at +8) and
    /// register 5 (the address of a cursor word). They are kept in registers 18 and 19 across the
    /// calls and passed again to sub_003737D0 at the end.
    /// </summary>
    public static void sub_00378DD8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x00378DD8, ctx, ram)) return;

        // Opens a 112-byte frame. Registers 16 to 20 are saved as 128-bit values at offsets 32 to
        // 96, and register 31 is saved at offset 16. Offset 0 is left free and is read back after
        // sub_003B5168.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(7, unchecked((int)0x004A0000));
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Register 5 becomes the mask 0xFFFF0000 | 0xFFFC, which clears the low two bits. The
        // cursor value plus 3 is masked to round it up to a multiple of 4. Example: a cursor of
        // 0x1001 gives slot 0x1004 in register 20 and the cursor is rewritten as 0x1008; an
        // already aligned 0x1004 stays 0x1004 and the cursor also becomes 0x1008.
        ctx->SetS32(5, unchecked((int)0xFFFF0000));
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(5) | 65532ul);
        // Register 16 takes the head of the node chain; a head of zero sends control to the
        // sub_003AD6B8 branch.
        ctx->SetS32(16, (int)(Read32(ctx, ram, ctx->GetU32(7) + 4294964800u)));
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(19))));
        ctx->SetS32(3, ctx->GetS32(3) + 3);
        ctx->SetU64(20, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetS32(2, ctx->GetS32(20) + 4);
        bool n4378E30 = ctx->GetU64(16) == ctx->GetU64(0);
        // The cursor is advanced before branching, so both paths leave it past the slot.
        Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
        if (!n4378E30)
        {
        // Pops the head: the node's link at +16 becomes the new head word, and the bit with value
        // 4 is set in the node's flag word at +0.
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(3, unchecked((int)0x004A0000));
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(16) + 16u)));
        // Register 5 gets a second list from 0x0049DF74 (0x004A0000 minus 8332), with its limit at
        // +0, its count at +4 and its array at +8.
        ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(3) + 4294958964u)));
        ctx->SetU64(6, ctx->GetU64(2) | 4ul);
        Write32(ctx, ram, ctx->GetU32(7) + 4294964800u, ctx->GetU32(4));
        Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(5) + 4u)));
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(5))));
        // Signed test of count against the limit. If there is room, the node is stored at
        // array[count] (count*4 bytes in) and the count is bumped; for example, count 3 with limit
        // 8 writes to array+12 and stores 4.
        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0)); /* slt */
        bool n4378E00 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!n4378E00)
        {
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(5) + 8u)));
        ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
        Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
        }
        else
        {
        // When the array is full, -5 has every bit set except value 4, so the flag set above is
        // cleared again. The flag therefore marks only nodes that got an array entry.
        ctx->SetS32(2, -5);
        ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
        
        Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        }
        // Register 17 keeps node+12, the field that later holds the counted object. sub_00364250
        // is given this field, and when it returns zero, sub_003B3B98 is called on the same field
        // with a zero second argument.
        ctx->SetS32(17, ctx->GetS32(16) + 12);
        ctx->SetU64(31, 0x378E84ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00364250(ctx, ram);
        bool n4378E74 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!n4378E74)
        {
        // Every path loads the word at the aligned slot into register 5, which becomes the second
        // argument of sub_003B5168.
        ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(20))));
        }
        else
        {
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x378E98ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003B3B98(ctx, ram);
        
        ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(20))));
        }
        }
        else
        {
        // Chain empty: sub_003AD6B8 is called with 20 and the word at 0x00529918 (0x00530000 minus
        // 26344), the same word later passed to sub_003AD7F8. Its result goes through sub_003A4BC0
        // to become the node in register 16. This node skips the 0x0049DF74 array and
        // sub_00364250.
        ctx->SetS32(2, unchecked((int)0x00530000));
        ctx->SetS32(5, 20);
        ctx->SetU64(31, 0x378EB0ul);
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(31, 0x378EB8ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003A4BC0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(20))));
        }
        ctx->SetU64(31, 0x378EC8ul);
        // sub_003B5168 receives the frame base. The object whose address is then read from frame
        // offset 0 has its 16-bit counter at +0 incremented.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003B5168(ctx, ram);
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetZ32(2, (uint)(Read16(ctx, ram, ctx->GetU32(3))));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
        // The object previously held at node+12 has its counter decremented. Only the low 16 bits
        // are tested, so 1 becomes 0 and triggers sub_003AD7F8, while 0 wraps to 0xFFFF and does
        // not.
        ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(16) + 12u)));
        ctx->SetZ32(2, (uint)(Read16(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535);
        bool n4378EA8 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!n4378EA8)
        {
        // sub_003AD7F8 gets the 0x00529918 word, the object in register 5, and the halfword at
        // object+4 plus 9; for example, 16 becomes 25.
        ctx->SetZ32(6, (uint)(Read16(ctx, ram, ctx->GetU32(5) + 4u)));
        ctx->SetS32(2, unchecked((int)0x00530000));
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)));
        ctx->SetU64(31, 0x378F04ul);
        ctx->SetS32(6, ctx->GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
        }
        // The frame-slot object is stored into node+12 and its counter decremented again,
        // cancelling the earlier increment. It reaches sub_003AD7F8 only if the counter drops to
        // zero.
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(29))));
        Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
        ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetZ32(2, (uint)(Read16(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535);
        bool n4378EFC = !(ctx->GetU64(3) == ctx->GetU64(0));
        Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!n4378EFC)
        {
        ctx->SetZ32(6, (uint)(Read16(ctx, ram, ctx->GetU32(5) + 4u)));
        ctx->SetS32(2, unchecked((int)0x00530000));
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)));
        ctx->SetU64(31, 0x378F38ul);
        ctx->SetS32(6, ctx->GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
        }
        // Appends the node to the caller's list with no limit test: it is written at array[count]
        // (array at +8), and the count at +0 is incremented.
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(18))));
        ctx->SetS32(5, unchecked((int)0x004E0000));
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(18) + 8u)));
        ctx->SetS32(6, unchecked((int)0x004E0000));
        ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(5, ctx->GetS32(5) + -6480);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        ctx->SetS32(6, ctx->GetS32(6) + -6424);
        Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
        // Registers 5, 6 and 7 carry 0x004DE6B0, 0x004DE6E8 and 138 as further arguments of the
        // table call.
        ctx->SetS32(7, 138);
        // The node's table pointer at +8 supplies two things. A signed 16-bit value at +8 is added
        // to the node address to form the first argument (for example, -4 on node 0x1000 passes
        // 0x0FFC). The call target is taken from +12.
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(16) + 8u)));
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(2) + 12u)));
        uint fnAddr4378F48 = ctx->GetU32(3);
        ctx->SetU64(31, 0x378F7Cul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(fnAddr4378F48, ctx, ram);
        // Hands the list and cursor pointer to sub_003737D0, then restores registers 16 to 20 and
        // 31, closes the frame and gives OnReturn the saved return address.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x378F88ul);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003737D0(ctx, ram);
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Same sequence as sub_00378DD8, step for step, including the chain pop, the counted handoff
    /// into node+12 and the table call. Only the last routine (sub_0036D230) and the values set in
    /// register 31 differ.
    /// </summary>
    public static void sub_00378FA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00378FA8, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(7, unchecked((int)0x004A0000));
        Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetS32(5, unchecked((int)0xFFFF0000));
        Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(5) | 65532ul);
        // As above, a non-zero head word at 0x0049F640 selects the pop path and zero selects the
        // sub_003AD6B8 path.
        ctx->SetS32(16, (int)(Read32(ctx, ram, ctx->GetU32(7) + 4294964800u)));
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(19))));
        ctx->SetS32(3, ctx->GetS32(3) + 3);
        ctx->SetU64(20, ctx->GetU64(3) & ctx->GetU64(5));
        ctx->SetS32(2, ctx->GetS32(20) + 4);
        bool n4378FD4 = ctx->GetU64(16) == ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
        if (!n4378FD4)
        {
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(3, unchecked((int)0x004A0000));
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(16) + 16u)));
        ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(3) + 4294958964u)));
        ctx->SetU64(6, ctx->GetU64(2) | 4ul);
        Write32(ctx, ram, ctx->GetU32(7) + 4294964800u, ctx->GetU32(4));
        Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(5) + 4u)));
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0)); /* slt */
        bool n4378FA4 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!n4378FA4)
        {
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(5) + 8u)));
        ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
        Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(4));
        }
        else
        {
        // Here too, the flag value 4 is kept only when the node found room in the 0x0049DF74
        // array.
        ctx->SetS32(2, -5);
        ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
        
        Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        }
        ctx->SetS32(17, ctx->GetS32(16) + 12);
        ctx->SetU64(31, 0x379054ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00364250(ctx, ram);
        bool n4379018 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!n4379018)
        {
        ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(20))));
        }
        else
        {
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x379068ul);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003B3B98(ctx, ram);
        
        ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(20))));
        }
        }
        else
        {
        ctx->SetS32(2, unchecked((int)0x00530000));
        ctx->SetS32(5, 20);
        ctx->SetU64(31, 0x379080ul);
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)));
        sub_003AD6B8(ctx, ram);
        ctx->SetU64(31, 0x379088ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003A4BC0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(20))));
        }
        ctx->SetU64(31, 0x379098ul);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003B5168(ctx, ram);
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetZ32(2, (uint)(Read16(ctx, ram, ctx->GetU32(3))));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
        ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(16) + 12u)));
        ctx->SetZ32(2, (uint)(Read16(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535);
        bool n379054 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        // sub_003AD7F8 runs only when the decremented low 16 bits reach zero.
        if (!n379054)
        {
        ctx->SetZ32(6, (uint)(Read16(ctx, ram, ctx->GetU32(5) + 4u)));
        ctx->SetS32(2, unchecked((int)0x00530000));
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)));
        ctx->SetU64(31, 0x3790D4ul);
        ctx->SetS32(6, ctx->GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(29))));
        Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
        ctx->SetS32(5, (int)(Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetZ32(2, (uint)(Read16(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535);
        bool n3790B0 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!n3790B0)
        {
        ctx->SetZ32(6, (uint)(Read16(ctx, ram, ctx->GetU32(5) + 4u)));
        ctx->SetS32(2, unchecked((int)0x00530000));
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(2) + 4294940952u)));
        ctx->SetU64(31, 0x379108ul);
        ctx->SetS32(6, ctx->GetS32(6) + 9);
        sub_003AD7F8(ctx, ram);
        }
        // The node is appended to the caller's list before the table call, so the list count
        // already includes it when the indirect call runs.
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(18))));
        ctx->SetS32(5, unchecked((int)0x004E0000));
        ctx->SetS32(4, (int)(Read32(ctx, ram, ctx->GetU32(18) + 8u)));
        ctx->SetS32(6, unchecked((int)0x004E0000));
        ctx->SetS32(2, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(5, ctx->GetS32(5) + -6480);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        ctx->SetS32(6, ctx->GetS32(6) + -6424);
        Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
        ctx->SetS32(7, 138);
        ctx->SetS32(2, (int)(Read32(ctx, ram, ctx->GetU32(16) + 8u)));
        ctx->SetS32(4, (int)(short)Read16(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(3, (int)(Read32(ctx, ram, ctx->GetU32(2) + 12u)));
        uint fnAddr3790FC = ctx->GetU32(3);
        ctx->SetU64(31, 0x37914Cul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(fnAddr3790FC, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x379158ul);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        // This is the single call that differs from the first routine: the list and cursor pointer
        // go to sub_0036D230.
        sub_0036D230(ctx, ram);
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
