/*
 * Three routines hand out records from global free lists. Each pops the head of a singly linked
 * list, marks the node by setting bit 2 of its first word, and records it in a shared bounded
 * table. When the list is empty, they get a fresh record through sub_003AD6B8 and initialise it
 * instead. The first two differ only in which adjacent global function pointer they call to get an
 * integer, which is converted to float and stored at offset 12. The third takes a pointer
 * argument, uses a second list whose link sits at offset 16, and fills the record at offset 12
 * through a chain of helper calls. All of them build a stack frame on register 29, saving
 * callee-saved registers and the return address, and restore them before OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 003A0998..003A0A78
    public static unsafe void sub_003A0998(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the dispatcher has handled this address and the whole body
        // is skipped, frame setup included.
        if (RuntimeDispatcher.CheckEntry(0x003A0998, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)0x530000));
        // Reserves a 48-byte frame: the return address at +0, 128-bit register 16 at +16 and the
        // FPU register 20 bits at +32. The epilogue restores them from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0xFFFF98B4u)));
        // Register 0 reads as zero, so adding it is a plain move; argument register 4 becomes 0
        // and register 5 becomes 3 for the indirect call.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetFpuBits(20));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0), ctx->GetU64(31));
        var target1 = ctx->GetU32(2);
        // The return address is set to the following instruction so the indirect callee comes back
        // here. The call target was already copied out of register 2.
        ctx->SetU64(31, unchecked(0x003A09BCu + 0u));
        ctx->SetS32(5, 3);
        RuntimeDispatcher.CallIndirect(target1, ctx, ram);
        ctx->SetS32(7, unchecked((int)0x4A0000));
        ctx->SetFpuBits(20, ctx->GetU32(2));
        // The integer result in register 2 is moved into FPU register 20 and converted in place to
        // single precision. It survives the later calls because f20 was saved in the frame.
        ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
        // Register 16 takes the head of a linked list held in a global word. Zero means the list
        // is empty, and the else branch builds a new record.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 0xFFFFF620u)));
        bool cond1 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(3, unchecked((int)0x4A0000));
        if (!cond1)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // Word +12 of a pooled node holds the next node. It becomes the new list head before
            // +12 is overwritten with the float.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12)));
            // Register 5 points to a table header: word 0 is the capacity, word 4 the count and
            // word 8 the base of an array of 4-byte slots.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0xFFFFDF74u)));
            // Bit 2 (value 4) is set in the node's first word and stays set only if the node fits
            // in the table.
            ctx->SetU64(6, ctx->GetU64(2) | 4ul);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 0xFFFFF620u), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            // Signed test of count < capacity; for example, count 3 and capacity 8 give 1, so the
            // node is stored.
            ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 8)));
                // Slot address is base + count*4; for example, count 3 writes at base+12, and the
                // stored count becomes 4.
                ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(4)) << 2));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 4), ctx->GetU32(4));
            }
            else
            {
                // -5 has every bit set except bit 2, so with a full table the flag word is written
                // with bit 2 cleared.
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            }
            // Both pooled paths store the float at +12, replacing the link read earlier; register
            // 2 returns the node.
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12), ctx->GetFpuBits(20));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            // sub_003AD6B8 is called with the global word at 0x530000 + 0xFFFF9918 and 16, and its
            // register 2 result is kept in register 16.
            ctx->SetS32(2, unchecked((int)0x530000));
            ctx->SetS32(5, 16);
            ctx->SetU64(31, unchecked(0x003A0A40u + 0u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFF9918u)));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // sub_003ACB48 then receives the new record and 6.
            ctx->SetS32(5, 6);
            ctx->SetU64(31, unchecked(0x003A0A50u + 0u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, unchecked((int)0x500000));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12), ctx->GetFpuBits(20));
            // Offset +8 of the new record gets a fixed address built from 0x500000 plus a negative
            // offset. The pooled path leaves +8 as it was.
            ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)0xFFFF8B98u));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 8), ctx->GetU32(3));
        }
        // Restores registers 16, 31 and FPU 20 and pops the frame; register 2 still holds the
        // record as the return value.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 003A0A78..003A0B58
    public static unsafe void sub_003A0A78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003A0A78, ctx, ram)) return;
        ctx->SetS32(3, unchecked((int)0x530000));
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Matches sub_003A0998 except that the function pointer comes from the word 4 bytes
        // further on and the return addresses differ. The free list, table and new-record steps
        // are the same.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0xFFFF98B8u)));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetFpuBits(20));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0), ctx->GetU64(31));
        var target1 = ctx->GetU32(2);
        ctx->SetU64(31, unchecked(0x003A0A9Cu + 0u));
        ctx->SetS32(5, 3);
        RuntimeDispatcher.CallIndirect(target1, ctx, ram);
        ctx->SetS32(7, unchecked((int)0x4A0000));
        ctx->SetFpuBits(20, ctx->GetU32(2));
        ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 0xFFFFF620u)));
        bool cond1 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(3, unchecked((int)0x4A0000));
        if (!cond1)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 12)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0xFFFFDF74u)));
            ctx->SetU64(6, ctx->GetU64(2) | 4ul);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 0xFFFFF620u), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 8)));
                ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(4)) << 2));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 4), ctx->GetU32(4));
            }
            else
            {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            }
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12), ctx->GetFpuBits(20));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, unchecked((int)0x530000));
            ctx->SetS32(5, 16);
            ctx->SetU64(31, unchecked(0x003A0B20u + 0u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFF9918u)));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 6);
            ctx->SetU64(31, unchecked(0x003A0B30u + 0u));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, unchecked((int)0x500000));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12), ctx->GetFpuBits(20));
            ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)0xFFFF8B98u));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 8), ctx->GetU32(3));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a pointer in register 4, keeps it in register 18, and returns in register 2 a record
    /// whose field at +12 is filled through helper calls.
    /// </summary>
    public static unsafe void sub_003A0B58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003A0B58, ctx, ram)) return;
        // Sets up a 96-byte frame: the return address at +32 and registers 18, 17 and 16 at +48,
        // +64 and +80. The words at +0 and +16 serve as scratch space for the helper calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        ctx->SetS32(7, unchecked((int)0x4A0000));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48), ctx->GetVec(18));
        // This is a different free list from the first two routines. Here the node's link is read
        // from +16, and +12 is passed on as a separate field.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 0xFFFFF640u)));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 64), ctx->GetVec(17));
        bool cond1 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetU64(31));
        if (!cond1)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, unchecked((int)0x4A0000));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 16)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 0xFFFFDF74u)));
            ctx->SetU64(6, ctx->GetU64(2) | 4ul);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(7) + 0xFFFFF640u), ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 4)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 8)));
                ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(4)) << 2));
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(5) + 4), ctx->GetU32(4));
            }
            else
            {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            }
            // Register 17 = node+12 is passed to sub_00364250. If it returns zero, sub_003B3B98 is
            // also called on node+12 with 0, and either way register 17 ends as the node itself.
            ctx->SetS32(17, ctx->GetS32(16) + 12);
            ctx->SetU64(31, unchecked(0x003A0BDCu + 0u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00364250(ctx, ram);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, unchecked(0x003A0BF0u + 0u));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003B3B98(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
            }
        }
        else
        {
            // sub_003AD6B8 is called with the same global word and 20, and its result is passed to
            // sub_003A4BC0. Register 17 takes sub_003A4BC0's return value.
            ctx->SetS32(2, unchecked((int)0x530000));
            ctx->SetS32(5, 20);
            ctx->SetU64(31, unchecked(0x003A0C08u + 0u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFF9918u)));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(31, unchecked(0x003A0C10u + 0u));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003A4BC0(ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // sub_003AB7B8 gets the frame address and the saved argument, and the word left at sp+0 is
        // then read as a pointer.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, unchecked(0x003A0C20u + 0u));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        sub_003AB7B8(ctx, ram);
        ctx->SetS32(16, ctx->GetS32(17) + 12);
        // sub_00364288 gets sp+16 and that pointer plus 8, sub_00364340 gets record+12 and sp+16,
        // and sub_003642D0 gets sp+16 and 2. The scratch area at +16 carries data between these
        // calls.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(31, unchecked(0x003A0C34u + 0u));
        ctx->SetS32(5, ctx->GetS32(5) + 8);
        sub_00364288(ctx, ram);
        ctx->SetS32(5, ctx->GetS32(29) + 16);
        ctx->SetU64(31, unchecked(0x003A0C40u + 0u));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00364340(ctx, ram);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, unchecked(0x003A0C4Cu + 0u));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        sub_003642D0(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // A 16-bit counter at the pointer is decremented and written back, and the zero test uses
        // only its low 16 bits. A value of 1 becomes 0 and triggers the call, while 0 wraps to
        // 65535 and does not.
        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & unchecked((ulong)65535));
        bool cond4 = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), unchecked((ushort)((uint)ctx->GetU32(2))));
        if (!cond4)
        {
            // On zero, sub_003AD7F8 gets the global word used with sub_003AD6B8, the pointer, and
            // the halfword at pointer+4 plus 9.
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 4)));
            ctx->SetS32(2, unchecked((int)0x530000));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 0xFFFF9918u)));
            ctx->SetU64(31, unchecked(0x003A0C78u + 0u));
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        // Register 2 returns register 17, the record, and the saved registers are then restored
        // from their frame slots.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
