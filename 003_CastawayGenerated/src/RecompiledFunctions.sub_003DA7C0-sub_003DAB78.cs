/*
 * Routines that work on emulated MIPS state: CpuContext register slots (4 and 5 carry arguments, 2
 * the result, 29 the stack pointer, 31 the return address) and memory reached through Ps2Memory on
 * ram, each guarded by RuntimeDispatcher.CheckEntry and left through OnReturn. Several build,
 * refill and release a record whose word +8 gives a slot size, carving slots from 4096-byte blocks
 * chained at +4 and listing free slots at +0. Others empty a linked list, fill and call back
 * through an 8-byte-entry table, and create or release a record holding a word array at +8 with
 * its count at +12.
 */
namespace Castaway.Generated;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Walks the singly linked list whose head is at a0+4, following each node's link at +12 and
    /// passing every node to sub_003C0480, then zeroes +0 and +4 and stores 4849664 - 800 at +8.
    /// </summary>
    public static void sub_003DA7C0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method exits before touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(4040640u, ctx, ram))
            return;
        // Opens a 48-byte frame with ra at sp+0, s1 at sp+16 and s0 at sp+32; the same offsets are
        // read back before returning.
        ctx->SetS32(29, ctx->GetS32(29) - 48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // s1 keeps the record pointer across the calls, because register 4 is reused as the
        // argument for each node.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(16, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // An empty list (head 0) skips the loop but still reaches the resets below.
        bool isEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, 4849664);
        if (!isEmpty)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            bool hasNext;
            do
            {
                ctx->SetU64(31, 4040688ul);
                // The next link is read before the call, so the walk never reads a node after
                // sub_003C0480 has had it.
                ctx->SetS32(16, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                sub_003C0480(ctx, ram);
                hasNext = ctx->GetU64(16) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            }
            while (hasNext);
            // Register 2 is loaded again because the calls may have changed it, and the constant
            // is needed for the +8 store.
            ctx->SetS32(2, 4849664);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
        // Example: 4849664 - 800 = 4848864 is the value written to +8.
        ctx->SetS32(2, ctx->GetS32(2) - 800);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Appends the pair (a0, a1) to an 8-byte-per-entry table at 6029312 - 28136, using the word at
    /// 4849664 - 760 as the entry index and incrementing it; no frame and no calls.
    /// </summary>
    public static void sub_003DA828(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4040744u, ctx, ram))
            return;
        ctx->SetS32(7, 4849664);
        ctx->SetS32(2, 6029312);
        // 4294966536u wraps in 32-bit addition, so it acts as -760 from register 7.
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294966536u));
        ctx->SetS32(2, ctx->GetS32(2) - 28136);
        // Example: an index of 3 gives offset 24, so the pair lands at table+24 and the stored
        // index becomes 4.
        ctx->SetS32(6, (int) ctx->GetU32(3) << 3);
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294966536u, ctx->GetU32(3));
        // a1 fills the entry's second word and a0 its first, the word sub_003DA858 later reads.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Walks the same table from its last entry to its first, calling each entry's target once; the
    /// word at 4849664 - 764 is a guard, so only a call that finds it 0 does the walk.
    /// </summary>
    public static void sub_003DA858(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4040792u, ctx, ram))
            return;
        ctx->SetS32(5, 4849664);
        ctx->SetS32(29, ctx->GetS32(29) - 48);
        // The offsets 4294966532u, 4294966540u and 4294966528u wrap to -764, -756 and -768 from
        // 4849664.
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294966532u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        bool alreadyRunning = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!alreadyRunning)
        {
            ctx->SetS32(6, 4849664);
            ctx->SetS32(2, 1);
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294966540u));
            // The guard is set to 1 before any callback runs, so a nested call into this method
            // during the walk finds it nonzero and returns at once.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4294966532u, ctx->GetU32(2));
            // The count at -756 is compared as signed, so zero or a negative value skips the loop.
            bool isEmpty = ctx->GetS64(4) <= 0L;
            // The word at -768 is cleared whether or not there are entries.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294966528u, ctx->GetU32(0));
            if (!isEmpty)
            {
                ctx->SetS32(2, 6029312);
                // s0 holds 4849664 so the count can be re-read on every pass; s1 holds the table
                // base.
                ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(2) - 28136);
                bool hasMore;
                do
                {
                    // The entry index is count - 1; example: count 2 visits table+8 first, then
                    // table+0.
                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294966540u));
                    ctx->SetS32(2, ctx->GetS32(2) - 1);
                    ctx->SetS32(2, (int) ctx->GetU32(2) << 3);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    // The entry's first word is an object pointer P; P's own first word points to
                    // a record giving a signed 16-bit adjustment at +24 and a target address at
                    // +28.
                    ctx->SetS32(6, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4, (int) (short) Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                    ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                    uint callback = ctx->GetU32(5);
                    ctx->SetU64(31, 4040904ul);
                    // The target receives P plus the sign-extended adjustment in a0; example: P =
                    // 0x100 with adjustment -8 passes 0xF8.
                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callback, ctx, ram);
                    // The count is re-read after the call rather than kept in a register, so
                    // changes made by the callback count; the decremented value is stored back and
                    // the loop goes on while it stays positive.
                    ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294966540u));
                    ctx->SetS32(2, ctx->GetS32(2) - 1);
                    hasMore = ctx->GetS64(2) > 0L;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294966540u, ctx->GetU32(2));
                }
                while (hasMore);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears the three words of the record at a0 through sub_003DA960 and returns the same pointer
    /// in register 2, with s0 carrying it across the call.
    /// </summary>
    public static void sub_003DA8F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4040944u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) - 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4040964ul);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003DA960(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Releases the record's storage through sub_003DAA68 and, when bit 0 of a1 is set, then passes
    /// the record itself to sub_003C0480.
    /// </summary>
    public static void sub_003DA918(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4040984u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) - 48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4041012ul);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_003DAA68(ctx, ram);
        // Only bit 0 of the second argument counts; example: a1 = 3 takes the extra call, a1 = 2
        // does not.
        ctx->SetU64(16, ctx->GetU64(16) & 1ul);
        bool keepObject = ctx->GetU64(16) == ctx->GetU64(0);
        // s0 is restored before the branch since its flag is already tested; the branch reloads it
        // after its own call.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        if (!keepObject)
        {
            ctx->SetU64(31, 4041032ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Zeroes words +8, +0 and +4 of the record at a0; a leaf with no frame.
    /// </summary>
    public static void sub_003DA960(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4041056u, ctx, ram))
            return;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns in register 2 a new slot of the size at +8: small sizes get a fresh 4096-byte block
    /// whose other slots go on the free list at +0, large sizes get one exact-size request;
    /// existing free slots are only chained behind the new ones.
    /// </summary>
    public static void sub_003DA970(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4041072u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) - 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        // 2045 is the first size for which 4088 / size falls to 1 (4088 / 2044 = 2), so from there
        // a block would hold one slot and an exact-size request is made instead.
        ctx->SetU64(2, (ulong) (ctx->GetS64(2) < 2045L ? 1 : 0));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(31, 4041112ul);
            // sub_003BD250's result in register 2 becomes a0 of sub_003BFC60, with the size in a1,
            // 16 in a2 and zeros in a3 and t0; its result is returned as is.
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, 16);
            ctx->SetU64(31, 4041136ul);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFC60(ctx, ram);
            ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 4041152ul);
            sub_003BD250(ctx, ram);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // Small sizes request a fixed 4096 bytes with the same 16 and zero arguments.
            ctx->SetS32(5, 4096);
            ctx->SetS32(6, 16);
            ctx->SetU64(31, 4041176ul);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFC60(ctx, ram);
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            // A zero block pointer makes the method return 0 with neither list changed.
            bool isNull = ctx->GetU64(7) == ctx->GetU64(0);
            ctx->SetS32(3, 4088);
            if (!isNull)
            {
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetS32(5, 1);
                // The block's first word takes the old chain head at +4 and the block becomes the
                // new head; slots use at most 4088 bytes from the top, so the first 8 bytes stay
                // free for this link.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(7));
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                // Slots per block = 4088 / size; example: size 16 gives 255.
                int dividend = ctx->GetS32(3);
                int divisor = ctx->GetS32(2);
                // These branches give the CPU's divide results without .NET exceptions: a zero
                // divisor yields LO = -1 (1 for a negative dividend) and HI = dividend, and
                // int.MinValue / -1 yields LO = int.MinValue sign-extended to 64 bits.
                if (divisor == 0)
                {
                    ctx->LO = (ulong) (dividend < 0 ? 1L : -1L);
                    ctx->HI = (ulong) dividend;
                }
                else if (dividend == int.MinValue && divisor == -1)
                {
                    ctx->LO = 18446744071562067968ul;
                    ctx->HI = 0ul;
                }
                else
                {
                    ctx->LO = (ulong) (dividend / divisor);
                    ctx->HI = (ulong) (dividend % divisor);
                }
                // A size of 0 reaches Break with code 7 after the division.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                    RuntimeDispatcher.Break(ctx, ram, 7u);
                ctx->SetU64(6, ctx->LO);
                long product = (long) ctx->GetS32(6) * (long) ctx->GetS32(2);
                ctx->LO = (ulong) (int) product;
                ctx->HI = (ulong) (int) (product >> 32);
                ctx->SetS32(2, (int) product);
                // Slots are carved downward from the block's end; t0 = block + 4096 - count*size
                // is the lowest slot and becomes the result. Example: size 16, count 255 gives
                // block + 16.
                ctx->SetU64(3, (ulong) (ctx->GetS64(5) < ctx->GetS64(6) ? 1 : 0));
                ctx->SetS32(2, ctx->GetS32(2) - 4096);
                bool isLast = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(8, ctx->GetS32(7) - ctx->GetS32(2));
                // For any positive size under 2045 the count is at least 2, so the loop runs for
                // slot indices 1 up to count - 1.
                if (!isLast)
                {
                    bool hasMore;
                    do
                    {
                        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                        ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        // Slot k lies at block + 4096 - k*size and is pushed onto the free list at
                        // +0 by storing the old head in its first word; example: size 16 pushes
                        // block+4080, block+4064, down to block+32.
                        long slotOffset = (long) ctx->GetS32(5) * (long) ctx->GetS32(2);
                        ctx->LO = (ulong) (int) slotOffset;
                        ctx->HI = (ulong) (int) (slotOffset >> 32);
                        ctx->SetS32(2, (int) slotOffset);
                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                        ctx->SetU64(3, (ulong) (ctx->GetS64(5) < ctx->GetS64(6) ? 1 : 0));
                        ctx->SetS32(2, ctx->GetS32(2) - 4096);
                        ctx->SetS32(2, ctx->GetS32(7) - ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
                        hasMore = ctx->GetU64(3) != ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                    }
                    while (hasMore);
                }
            }
            else
            {
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(2, ctx->GetU64(8) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// For slot sizes below 2045, hands every block on the +4 chain to sub_003BFF60 and zeroes both
    /// list heads; for larger sizes passes the record to sub_003C7568 instead.
    /// </summary>
    public static void sub_003DAA68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4041320u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) - 64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetU64(2, (ulong) (ctx->GetS64(2) < 2045L ? 1 : 0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(17, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            bool isEmpty = ctx->GetU64(17) == ctx->GetU64(0);
            // The free-slot head at +0 is cleared first, since its slots all lie inside the blocks
            // released below.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
            if (!isEmpty)
            {
                do
                {
                    ctx->SetU64(31, 4041392ul);
                    // The link in the block's first word is read before the block is passed on, so
                    // the walk does not touch it afterwards.
                    ctx->SetS32(16, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    // sub_003BFF60 gets sub_003BD250's result in a0 and the block in a1, the same
                    // first argument sub_003DA970 used for the request.
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 4041404ul);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                }
                while (ctx->GetU64(17) != ctx->GetU64(0));
            }
            // +4 is zeroed only after the walk, which took its old value into s1 at the start.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        else
        {
            ctx->SetU64(31, 4041368ul);
            sub_003C7568(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Zeroes words +4 and +0 of the record at a0, sets up its array through sub_003DAB78 with the
    /// caller's a1 as element count, and returns the record pointer in register 2.
    /// </summary>
    public static void sub_003DAAE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4041448u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) - 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        ctx->SetU64(31, 4041476ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        sub_003DAB78(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 48 and continues in sub_003DAB20, which lowers it for its frame and
    /// raises it again on exit, so the stack pointer ends 48 above its entry value; sub_003DAB20
    /// performs the OnReturn.
    /// </summary>
    public static void sub_003DAB18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4041496u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        sub_003DAB20(ctx, ram);
    }

    /// <summary>
    /// Passes a0 and a1 to sub_003DAF18, releases the array at +8 through sub_003BFF60, zeroes +8
    /// and, when bit 0 of a1 is set, hands the record to sub_003C0480.
    /// </summary>
    public static void sub_003DAB20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4041504u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) - 48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4041532ul);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_003DAF18(ctx, ram);
        ctx->SetU64(31, 4041540ul);
        // The flag keeps only bit 0 of the original a1, held in s0 through the following calls.
        ctx->SetU64(16, ctx->GetU64(16) & 1ul);
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
        ctx->SetU64(31, 4041552ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        bool keepObject = ctx->GetU64(16) == ctx->GetU64(0);
        // +8 is cleared after the release so the record no longer refers to the released array.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
        if (!keepObject)
        {
            ctx->SetU64(31, 4041568ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Requests count*4 bytes (count from a1) from sub_003BFB58 with sub_003BD250's result as a0
    /// and 0 as a2, stores the count at +12 and the result at +8, then calls sub_003DABC8 on the
    /// record.
    /// </summary>
    public static void sub_003DAB78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(4041592u, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) - 48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 4041620ul);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        sub_003BD250(ctx, ram);
        // Four bytes per element; example: a count of 10 asks for 40 bytes. The shift is 32-bit,
        // so counts of 2^30 and above wrap.
        ctx->SetS32(5, (int) ctx->GetU32(17) << 2);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 4041636ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFB58(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(17));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4041652ul);
        // Both fields are written before sub_003DABC8 runs with the record in a0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
        sub_003DABC8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
