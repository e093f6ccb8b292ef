/*
 * Each routine reads its arguments from registers 4 to 7 of a CPU context, works on words in the
 * ram buffer through Ps2Memory, leaves any result in register 2 and ends by passing register 31 to
 * RuntimeDispatcher.OnReturn. A true result from RuntimeDispatcher.CheckEntry at entry skips the
 * whole body. Routines that make calls first open a stack frame below register 29. They save
 * register 31 and every register from 16 upward that they use, and restore them before returning.
 * Before each direct call they load register 31 with an address, and the callee later passes that
 * address to OnReturn. The routines search a binary tree, walk and reset linked chains, append
 * data into a circular region between two indirect calls through a function table, and push and
 * pop nodes on a singly linked stack.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Searches for the key in register 5 in a binary tree whose root pointer is the word at offset
    /// 8 of the structure in register 4. Each node holds its key at +24 and a value at +28. The
    /// link at +0 is followed when the search key is smaller, and the link at +4 when it is larger.
    /// A hit returns the node address in register 2; a miss returns 0.
    /// </summary>
    public static void sub_003DD860(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003DD860u, ctx, ram)) return;
        // Register 2 ends up as 4849664 - 728. That address marks an empty tree and the end of
        // every path, so the root and each followed link are compared against it.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        ctx->SetS32(2, ctx->GetS32(2) + -728);
        // If the root word already equals the marker address, the tree is empty, so the routine
        // returns 0 without reading any node.
        bool isEmpty = ctx->GetU64(3) == ctx->GetU64(2);
        // Keeps the marker address in register 4 for the end-of-path test inside the loop, because
        // register 2 is reused there for loads and comparisons.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        if (!isEmpty) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
            while (true) {
                if (ctx->GetU64(5) != ctx->GetU64(2)) {
                    // Compares the full register values as unsigned numbers. With root key 10, a
                    // search for 7 gives 1 and follows the +0 link, while a search for 12 gives 0
                    // and follows the +4 link.
                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);
                } else {
                    // The node's value at +28 is stored through register 6 only when that register
                    // is non-zero; the node address is returned either way.
                    if (ctx->GetU64(6) != ctx->GetU64(0)) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                    }
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                }
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                } else {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                }
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                // Stepping onto the marker address means the key is not in the tree, so the loop
                // exits and the routine returns 0.
                if (ctx->GetU64(3) == ctx->GetU64(4)) {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
            }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Puts 0 in register 2 and then runs sub_003DD8C0 with the same registers. That routine sets
    /// register 2 before reading it, so the result matches a direct call.
    /// </summary>
    public static void sub_003DD8B8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003DD8B8u, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003DD8C0(ctx, ram);
    }

    /// <summary>
    /// Passes each node of the chain that starts at the word at +4 of the structure in register 4
    /// to sub_003DD860's neighbour sub_003C0480, one node at a time in register 4, following links
    /// at +12. It then zeroes the words at +4 and +0 and sets +8 to the marker address that
    /// sub_003DD860 treats as an empty tree.
    /// </summary>
    public static void sub_003DD8C0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003DD8C0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The structure pointer moves to register 17 because register 4 becomes the argument for
        // each call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        // When +4 holds 0 the loop is skipped and only the reset below runs.
        bool isEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, 4849664);
        if (!isEmpty) {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            bool hasNext;
            do {
                ctx->SetU64(31, 0x003DD8F0UL);
                // Reads the next link before the call, so the walk never touches a node after
                // sub_003C0480 has received it.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                sub_003C0480(ctx, ram);
                hasNext = ctx->GetU64(16) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            } while (hasNext);
            ctx->SetS32(2, 4849664);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(2) + -728);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Counts the nodes of a chain whose first node is the word that register 4 points to, with
    /// links at +16, and returns the count in register 2. With head A, A+16 = B and B+16 = 0, the
    /// loop runs twice and returns 2; a zero head returns 0.
    /// </summary>
    public static void sub_003DD930(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003DD930u, ctx, ram)) return;
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        bool isEmpty = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isEmpty) {
            bool hasNext;
            do {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
                hasNext = ctx->GetU64(4) != ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(2) + 1);
            } while (hasNext);
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Walks and resets the structure in register 4 exactly as sub_003DD8C0 does. It then calls
    /// sub_003CC420 with the structure in register 4, the caller's register 5 and 1 in register 6,
    /// and returns the structure pointer in register 2.
    /// </summary>
    public static void sub_003DD960(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003DD960u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        bool isEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 5 is kept in register 18 because the calls to sub_003C0480 may change it before
        // it is passed on to sub_003CC420.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        if (!isEmpty) {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            bool hasNext;
            do {
                ctx->SetU64(31, 0x003DD990UL);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                sub_003C0480(ctx, ram);
                hasNext = ctx->GetU64(16) != ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            } while (hasNext);
        }
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(2) + -728);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003DD9C4UL);
        ctx->SetS32(6, 1);
        sub_003CC420(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Appends the data at register 5, of the length in register 6, into a circular region of the
    /// structure in register 4. The write offset is the sum of the words at +16 and +12, taken
    /// modulo the word at +8, counted from the base address at +4. Afterwards the word at +12 grows
    /// by the length. Functions taken from the table whose address is stored at +20 are called
    /// before and after the write.
    /// </summary>
    public static void sub_003DD9E0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003DD9E0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        // The address of the +20 field is the starting point for both indirect calls, so it is
        // saved at the frame's first word to survive them.
        ctx->SetS32(7, ctx->GetS32(18) + 20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // Register 5 gets all 32 low bits set (-65536 OR 65535) as the second argument of the
        // first indirect call.
        ctx->SetS32(5, -65536);
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(7));
        // The table holds a signed 16-bit offset at +16 and a function address at +20. The offset
        // is added to the +20 field address to form the call's first argument.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x003DDA2CUL);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        // The quotient is computed but only the remainder in HI is used below, as the offset
        // within the region.
        uint dividend = ctx->GetU32(3);
        uint divisor = ctx->GetU32(4);
        // With a zero divisor, LO becomes all ones and HI the dividend, and
        // RuntimeDispatcher.Break with code 7 runs after this assignment.
        if (divisor == 0u) {
            ctx->LO = ulong.MaxValue;
            ctx->HI = (ulong)(int)dividend;
        } else {
            ctx->LO = (ulong)(int)(dividend / divisor);
            ctx->HI = (ulong)(int)(dividend % divisor);
        }
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            RuntimeDispatcher.Break(ctx, ram, 7u);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetU64(5, ctx->HI);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        // Register 17 is how far the write would pass the region's end (base + capacity). Example:
        // capacity 100, offset 95, length 10 gives 5, so the data is split; exactly reaching the
        // end gives 0 and a single call.
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(19));
        ctx->SetS32(17, ctx->GetS32(2) - ctx->GetS32(4));
        bool fitsWithoutWrap = ctx->GetS64(17) <= 0L;
        // The length that fits before the end: 10 - 5 = 5 in the example. Only the wrapped branch
        // uses it.
        ctx->SetS32(16, ctx->GetS32(19) - ctx->GetS32(17));
        if (!fitsWithoutWrap) {
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003DDA78UL);
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            // The first call covers the part up to the end of the region. The second starts at the
            // base, with the source advanced by that part and the overflow as its length.
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            ctx->SetS32(5, ctx->GetS32(20) + ctx->GetS32(16));
            ctx->SetU64(31, 0x003DDA88UL);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
        } else {
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003DDAA0UL);
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 12u));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // The word at +12 grows by the full length whether or not the write wrapped.
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, ctx->GetU32(2));
        // Reloads the saved +20 field address, then calls the function at table +28 with the
        // signed 16-bit offset from table +24 applied.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint callback = ctx->GetU32(2);
        ctx->SetU64(31, 0x003DDAC4UL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callback, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does the same append as sub_003DD9E0, except that every write position passed in register 4
    /// to sub_00463750 is first reduced to its low 28 bits and then given bit 29. The source
    /// pointer and the stored +12 word are not altered this way.
    /// </summary>
    public static void sub_003DDAE8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003DDAE8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        ctx->SetS32(7, ctx->GetS32(20) + 20);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        ctx->SetS32(5, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(5) | 65535UL);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(7));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x003DDB3CUL);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        uint dividend = ctx->GetU32(3);
        uint divisor = ctx->GetU32(4);
        if (divisor == 0u) {
            ctx->LO = ulong.MaxValue;
            ctx->HI = (ulong)(int)dividend;
        } else {
            ctx->LO = (ulong)(int)(dividend / divisor);
            ctx->HI = (ulong)(int)(dividend % divisor);
        }
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            RuntimeDispatcher.Break(ctx, ram, 7u);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(4));
        ctx->SetU64(5, ctx->HI);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(21));
        ctx->SetS32(19, ctx->GetS32(2) - ctx->GetS32(4));
        bool fitsWithoutWrap = ctx->GetS64(19) <= 0L;
        // Together with the OR of 65535 below, this builds the mask 0x0FFFFFFF. Register 18 then
        // holds 0x20000000, and both are reused for the two calls on the wrapped path.
        ctx->SetS32(16, 268369920);
        if (!fitsWithoutWrap) {
            ctx->SetS32(17, ctx->GetS32(21) - ctx->GetS32(19));
            ctx->SetU64(16, ctx->GetU64(16) | 65535UL);
            ctx->SetS32(18, 536870912);
            // Example: a position of 0x00401000 is passed as 0x20401000. Bits 28 to 31 of the
            // position are dropped before bit 29 is set.
            ctx->SetU64(4, ctx->GetU64(3) & ctx->GetU64(16));
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(18));
            ctx->SetU64(31, 0x003DDB98UL);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00463750(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
            ctx->SetS32(5, ctx->GetS32(22) + ctx->GetS32(17));
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(16));
            ctx->SetU64(31, 0x003DDBB0UL);
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(18));
            sub_00463750(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
        } else {
            // The single-call path builds the same mask and bit in scratch registers, because
            // registers 16 and 18 are not set up for this case.
            ctx->SetS32(4, 268369920);
            ctx->SetS32(2, 536870912);
            ctx->SetU64(4, ctx->GetU64(4) | 65535UL);
            ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(3) & ctx->GetU64(4));
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003DDBD8UL);
            ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
            sub_00463750(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12u, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint callback = ctx->GetU32(2);
        ctx->SetU64(31, 0x003DDBFCUL);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(callback, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Pops the first node off a stack whose head pointer is the word at +8 of the structure in
    /// register 4, with each node's link at +4. It writes a fixed constant into the popped node's
    /// first word and returns the node in register 2, or 0 when the stack is empty.
    /// </summary>
    public static void sub_003DDC48(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003DDC48u, ctx, ram)) return;
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        bool isEmpty = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 1145372672);
        if (!isEmpty) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetU64(2, ctx->GetU64(2) | 21333UL);
            // The head moves to the next node before the constant is written into the popped node.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        }
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Pushes the node in register 5 onto the stack headed at +8 of the structure in register 4. It
    /// writes a constant into the node's first word that differs from the one sub_003DDC48 writes,
    /// links the old head at +4, and makes the node the new head. A zero node pointer changes
    /// nothing.
    /// </summary>
    public static void sub_003DDC70(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x003DDC70u, ctx, ram)) return;
        bool isNull = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 1162149888);
        if (!isNull) {
            ctx->SetU64(2, ctx->GetU64(2) | 21062UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
            // The old head is stored in the node's link before the head word is replaced, so the
            // rest of the stack stays reachable.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(5));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
