/*
 * Implements two routines that work on a pointer stack, plus three routines that only return. The
 * stack lives in a structure whose word at +0 is the element count and whose word at +8 is the
 * base of an array of 4-byte pointers. Every routine works on the shared CpuContext and on the ram
 * array through Ps2Memory, and its numbered registers follow MIPS conventions: r29 is the stack
 * pointer, r31 the return address, r4–r7 the arguments, r2 the result, and r16–r19 are kept across
 * calls. Both stack routines get an object either by popping a singly linked free list kept at a
 * fixed address or by allocating a new one, and may record it in a bounded tracking list. They
 * then push the object and call a function from its own table through
 * RuntimeDispatcher.CallIndirect. sub_0036E4B0 also moves a counted reference into the new object
 * and notifies or pops the old top entry first.
 */
using System.Numerics;
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_0036E4B0 @ 0x0036E4B0
    // Frame: 96 bytes
    // Saved: ra, s0, s1, s2, s3
    public static unsafe void sub_0036E4B0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, before the frame or any
        // register is touched.
        if (RuntimeDispatcher.CheckEntry(0x0036E4B0, ctx, ram)) return;

        // Reserves a 96-byte frame. r16–r19 are saved as full 128-bit values and r31 as 64 bits,
        // so the epilogue can restore them after the calls below overwrite them.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(16));
        // r18 holds the stack structure for the whole call. Adding r0, which always reads zero, is
        // a plain register copy.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        // r4 keeps this count until the else branch tests it at bcond7.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U));
        ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        // Reads the current top entry. With count n and base b the top sits at b + 4n - 4, and
        // 4294967292U wraps to -4 in 32-bit arithmetic. For n = 3 and b = 0x1000 the read is at
        // 0x1008.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        // Shifting right by 4, masking with 1 and flipping leaves 0 only when bit 4 of the top
        // entry's first word is set. A set bit takes the first branch and a clear bit the else
        // branch. For example, the word 0x30 gives (0x30>>4)&1 = 1, and 1 xor 1 = 0.
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        ctx->SetU64(2, ctx->GetU64(2) & 1UL);
        ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
        bool bcond = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The free-list head and the tracking-list descriptor are both reached through wrapped
        // negative offsets from this base, held in r7 and later in r3.
        ctx->SetS32(7, 4849664);
        if (!bcond)
        {
            // Pops the head of a free list. A zero head means the list is empty, and a new object
            // is made instead.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964800U));
            bool bcond2 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(3, 4849664);
            if (!bcond2)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // In this list the link to the next free node is at +16. It becomes the new head
                // before the flags word is rewritten.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16U));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964U));
                // Sets bit 2 (value 4) in the flags word as the object leaves the free list.
                ctx->SetU64(6, ctx->GetU64(2) | 4UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964800U, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // The tracking list has its capacity at +0, count at +4 and array at +8. The
                // object is appended only while count < capacity.
                ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8U));
                    ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                    ctx->SetS32(4, ctx->GetS32(4) + 1);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4U, ctx->GetU32(4));
                }
                else
                {
                    // -5 is ~4, so a full tracking list clears bit 2 again. For example, flags
                    // 0x11 become 0x15 and then 0x11.
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                }
                // r17 keeps the address of the object's +12 slot across the call. r4 is reloaded
                // from it afterwards because the callee may overwrite argument registers. If
                // sub_00364250 returns zero in r2, sub_003B3B98 is called on that slot with a
                // second argument of zero.
                ctx->SetS32(17, ctx->GetS32(16) + 12);
                // Each value written to r31 before a call is the resume address the callee
                // receives as its return address.
                ctx->SetU64(31, 3597664UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00364250(ctx, ram);
                bool bcond6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (!bcond6)
                {
                    ctx->SetU64(31, 3597680UL);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003B3B98(ctx, ram);
                }
            }
            else
            {
                // Empty free list: sub_003AD6B8 receives a word read from a fixed address and 20.
                // Its result goes to sub_003A4BC0, whose result becomes the object in r16.
                ctx->SetS32(2, 5439488);
                ctx->SetS32(5, 20);
                ctx->SetU64(31, 3597704UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952U));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(31, 3597712UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003A4BC0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            }
            // sub_003A8700 runs on the old top in r19. Its result is passed, with the frame
            // address and 1, to sub_003B3708. The word left at [r29] is then used as a pointer
            // whose halfword at +0 acts as a reference count.
            ctx->SetU64(31, 3597724UL);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003A8700(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 3597740UL);
            ctx->SetS32(6, 1);
            sub_003B3708(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            // Incrementing this count before the old reference at +12 is decremented keeps it
            // above zero when the old and new pointers are the same.
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
            // Drops the reference held at +12: the halfword is decremented and written back. Only
            // when its low 16 bits reach zero is sub_003AD7F8 called with the same fixed-address
            // word, the pointer, and the halfword at +4 plus 9. A count of 1 becomes 0 and
            // triggers the call; a count of 0 wraps to 0xFFFF and does not.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12U));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
            bool bcond3 = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            if (!bcond3)
            {
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4U));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952U));
                ctx->SetU64(31, 3597800UL);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            // The new pointer replaces the old one in the object's +12 slot only after the old one
            // has been released.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12U, ctx->GetU32(2));
            // Releases the frame's own reference at [r29] with the same decrement-and-release
            // step.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
            bool bcond4 = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            if (!bcond4)
            {
                ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4U));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952U));
                ctx->SetU64(31, 3597852UL);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            // The top entry is re-read from memory here instead of reusing r19. When the count is
            // positive, the entry's table pointer at +8 is followed. The table supplies a signed
            // 16-bit adjustment at +16, which is added to the entry address to form r4, and a
            // function address at +20 that is called with r7 = 160.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            bool bcond5 = ctx->GetS64(2) <= 0L;
            ctx->SetS32(17, 5111808);
            if (!bcond5)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(5, 5111808);
                ctx->SetS32(6, ctx->GetS32(17) + -6424);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetS32(5, ctx->GetS32(5) + -6264);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292U));
                ctx->SetS32(7, 160);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8U));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16U));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20U));
                uint jmptgt_v1 = ctx->GetU32(3);
                ctx->SetU64(31, 3597916UL);
                ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jmptgt_v1, ctx, ram);
                // After that call the count is decremented, which pops the entry.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
            }
            // Pushes r16: it is stored at b + 4n and the count becomes n + 1. For example, n = 2
            // writes to b + 8 and stores 3.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U));
            ctx->SetS32(5, ctx->GetS32(5) + -6480);
            ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(6, ctx->GetS32(17) + -6424);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
            ctx->SetS32(7, 138);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
            // Calls the pushed object's table entry at +8/+12 in the same way, but with r7 = 138
            // and a different address in r5.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12U));
            uint jmptgt_v1_2 = ctx->GetU32(3);
            ctx->SetU64(31, 3597992UL);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jmptgt_v1_2, ctx, ram);
            // r16 is restored inside each branch. The remaining saved registers are restored after
            // the branches join.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        }
        else
        {
            // Bit 4 clear: r4 still holds the count read at entry. When that count is positive,
            // the old top in r19 gets the +16/+20 table call and is popped.
            bool bcond7 = ctx->GetS64(4) <= 0L;
            ctx->SetS32(17, 5111808);
            if (!bcond7)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8U));
                ctx->SetS32(5, 5111808);
                ctx->SetS32(5, ctx->GetS32(5) + -6264);
                ctx->SetS32(6, ctx->GetS32(17) + -6424);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16U));
                ctx->SetS32(7, 160);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20U));
                uint jmptgt_v1_3 = ctx->GetU32(3);
                ctx->SetU64(31, 3598044UL);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jmptgt_v1_3, ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(2));
            }
            // Pushes a word read from a fixed address rather than a pooled object, then calls that
            // word's +8/+12 table entry with r7 = 138.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(4, 5439488);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8U));
            ctx->SetS32(5, 5111808);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294945772U));
            ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(8));
            ctx->SetS32(5, ctx->GetS32(5) + -6480);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(3));
            ctx->SetS32(6, ctx->GetS32(17) + -6424);
            ctx->SetS32(7, 138);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8U));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12U));
            uint jmptgt_v1_4 = ctx->GetU32(3);
            ctx->SetU64(31, 3598128UL);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(jmptgt_v1_4, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        }
        // Restores r17–r19 and r31 and releases the 96 bytes, after which OnReturn passes control
        // to the address in r31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // sub_0036E750 @ 0x0036E750
    // Frame: 64 bytes
    // Saved: ra, s0, s1, s2
    public static unsafe void sub_0036E750(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0036E750, ctx, ram)) return;

        // Reserves a 64-byte frame and saves r16–r18 and r31. r17 keeps the stack structure passed
        // in r4.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(7, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
        ctx->SetS32(2, 5439488);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // Pops a second free list, whose head is at a different offset from the same base. r18 is
        // loaded before the branch because both paths store it at +12.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964772U));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool bcond = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940980U));
        if (!bcond)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(3, 4849664);
            // In this list the next link is at +12, so it is read before the same slot is
            // overwritten with r18.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12U));
            // This is the same tracking-list append as in sub_0036E4B0: bit 2 stays set only if
            // the list had room.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964U));
            ctx->SetU64(6, ctx->GetU64(2) | 4UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964772U, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8U));
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4U, ctx->GetU32(4));
            }
            else
            {
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12U, ctx->GetU32(18));
            // r8 carries the object into the shared push code after the branches.
            ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            // Empty free list: sub_003AD6B8 receives a fixed-address word and 16, and its result
            // becomes r16. sub_003ACB48 is then called with that object and 7. Finally +12 is
            // filled from r18 and +8 with a fixed table address.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 16);
            ctx->SetU64(31, 3598316UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952U));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 7);
            ctx->SetU64(31, 3598332UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, 5242880);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12U, ctx->GetU32(18));
            ctx->SetS32(3, ctx->GetS32(3) + -27280);
            ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8U, ctx->GetU32(3));
        }
        // Pushes r8 onto the structure from r17 and increments its count. It then calls the
        // object's table entry at +8/+12 with r7 = 138, forming r4 from the object address plus
        // the signed 16-bit adjustment.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(5, 5111808);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8U));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(5, ctx->GetS32(5) + -6480);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(8));
        ctx->SetS32(6, ctx->GetS32(6) + -6424);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        ctx->SetS32(7, 138);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8U));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8U));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12U));
        uint jmptgt_v1 = ctx->GetU32(3);
        ctx->SetU64(31, 3598420UL);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(jmptgt_v1, ctx, ram);
        // Restores r16–r18 and r31 and frees the 64-byte frame before returning through r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // sub_0036E870 @ 0x0036E870
    // Frame: 0 bytes
    public static unsafe void sub_0036E870(CpuContext* ctx, byte* ram)
    {
        // With a zero-byte frame, only the entry check and the return through r31 run, and no
        // register or memory is changed here.
        if (RuntimeDispatcher.CheckEntry(0x0036E870, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // sub_0036E878 @ 0x0036E878
    // Frame: 0 bytes
    public static unsafe void sub_0036E878(CpuContext* ctx, byte* ram)
    {
        // Same shape as sub_0036E870: only the entry check and a return to r31.
        if (RuntimeDispatcher.CheckEntry(0x0036E878, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    // sub_0036E880 @ 0x0036E880
    // Frame: 0 bytes
    public static unsafe void sub_0036E880(CpuContext* ctx, byte* ram)
    {
        // Likewise returns straight to r31 after the entry check.
        if (RuntimeDispatcher.CheckEntry(0x0036E880, ctx, ram)) return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
