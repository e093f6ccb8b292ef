/*
 * Combines the last two entries of a count-and-array structure, passed in register 4, into one
 * node, then pushes that node back onto the array. When sub_003636D0 returns 7 and either entry's
 * header word has bit 4 clear, the node is read from a fixed memory word; a nonzero word there
 * skips building a node. Otherwise a node is built. If both header words have 7 in bits 25–31 and
 * bit 4 set, it holds the integer product of the two entries' offset-12 fields. If not, it holds
 * the float product of sub_003A8808 applied to each entry. When the count is at least 2, each of
 * the two entries is then passed to its own table-dispatched routine and the count drops by 2. The
 * node is pushed and passed to its own routine, and the saved registers come back from a 144-byte
 * stack frame.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0036B210(CpuContext* ctx, byte* ram)
        {
            // If the dispatcher takes over this entry point, the body is skipped entirely,
            // including the frame setup, so nothing needs restoring.
            if (RuntimeDispatcher.CheckEntry(0x0036B210u, ctx, ram)) return;
            // Opens a 144-byte frame: register 31 goes at offset 0, registers 22 down to 16 at
            // 16..112 in 16-byte slots, and FPU register 20 at 128. The exit code reads the same
            // offsets back.
            ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + -144)));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80u)), (ctx->GetVec(18)));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64u)), (ctx->GetVec(19)));
            // Register 18 keeps the structure pointer for the whole function: its word at offset 0
            // is the entry count and its word at offset 8 is the base of an array of 4-byte entry
            // pointers.
            ctx->SetU64(18, unchecked((ulong)((long)((ulong)((ulong)((ulong)ctx->GetU64(4) + (ulong)ctx->GetU64(0))) + 0))));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112u)), (ctx->GetVec(16)));
            // Register 19 is the result node. It starts at zero so that the zero test below builds
            // a node unless the fixed slot supplies one.
            ctx->SetU64(19, unchecked((ulong)((long)((ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0))) + 0))));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96u)), (ctx->GetVec(17)));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48u)), (ctx->GetVec(20)));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32u)), (ctx->GetVec(21)));
            Ps2Memory.Write128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16u)), (ctx->GetVec(22)));
            Ps2Memory.Write64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0u)), (ulong)ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 128u)), (uint)ctx->GetFpuBits(20));
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 0u))))));
            ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 8u))))));
            // Both addresses end in a -4 offset (4294967292u wraps to -4), so register 17 gets
            // index count-2 and register 16 gets index count-1. For count 5 and base B, these
            // reads come from B+12 and B+16.
            ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(2) + -1)));
            ctx->SetS32(2, unchecked((int)((int)((uint)ctx->GetU32(2) << 2))));
            ctx->SetS32(3, unchecked((int)((int)((uint)ctx->GetU32(3) << 2))));
            ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + (int)ctx->GetS32(4))));
            ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(2) + (int)ctx->GetS32(4))));
            ctx->SetS32(17, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 4294967292u))))));
            // Register 31 gets a fixed value before each direct or indirect call. Its entry value
            // is already in the frame and is reloaded before OnReturn.
            ctx->SetU64(31, unchecked((ulong)((long)((ulong)3584616))));
            ctx->SetS32(16, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 4294967292u))))));
            sub_003636D0(ctx, ram);
            ctx->SetS32(3, unchecked((int)7));
            // Only a return value of exactly 7 from sub_003636D0 leads to the fixed slot. Any
            // other value goes straight to the zero test with register 19 still 0.
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                // Takes bit 4 of the last entry's header word and inverts it, so the result is
                // nonzero exactly when bit 4 is clear.
                ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0u))))));
                ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(2) >> 4)));
                ctx->SetU64(2, unchecked((ulong)((ulong)(ctx->GetU64(2) & 1))));
                ctx->SetU64(2, unchecked((ulong)((ulong)(ctx->GetU64(2) ^ 1))));
                bool firstSet = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, unchecked((int)5439488));
                bool loadSlot = true;
                // The second entry is tested only when the first has bit 4 set. The slot is
                // therefore read when either entry has bit 4 clear.
                if (!firstSet)
                {
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 0u))))));
                    ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(2) >> 4)));
                    ctx->SetU64(2, unchecked((ulong)((ulong)(ctx->GetU64(2) & 1))));
                    ctx->SetU64(2, unchecked((ulong)((ulong)(ctx->GetU64(2) ^ 1))));
                    loadSlot = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, unchecked((int)5439488));
                }
                if (loadSlot)
                {
                    // Reads the fixed slot as 5439488 plus a wrapped offset of -21524. A zero
                    // there leaves register 19 zero, and a node is built as if the slot had not
                    // been consulted.
                    ctx->SetS32(19, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 4294945772u))))));
                }
            }
            if (ctx->GetU64(19) != ctx->GetU64(0))
            {
                // A nonzero node skips all building and only reloads the count for the pop step.
                ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 0u))))));
            }
            else
            {
                // Bits 25–31 of the header word, from the logical shift by 25, are compared with 7
                // in register 5.
                ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0u))))));
                ctx->SetS32(5, unchecked((int)7));
                ctx->SetS32(2, unchecked((int)((int)((uint)ctx->GetU32(3) >> 25))));
                bool firstMismatch = ctx->GetU64(2) != ctx->GetU64(5);
                // Register 4 defaults to 0. It becomes bit 4 of the header only when the top bits
                // equal 7, so a mismatch forces the float path.
                ctx->SetU64(4, unchecked((ulong)((ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0))) + 0)));
                if (!firstMismatch)
                {
                    ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(3) >> 4)));
                    ctx->SetU64(4, unchecked((ulong)((ulong)(ctx->GetU64(2) & 1))));
                }
                bool useProduct = false;
                // The second entry gets the same check. Both entries must have tag 7 and bit 4 set
                // for the integer product to be used.
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 0u))))));
                    ctx->SetS32(2, unchecked((int)((int)((uint)ctx->GetU32(3) >> 25))));
                    bool secondMismatch = ctx->GetU64(2) != ctx->GetU64(5);
                    ctx->SetU64(4, unchecked((ulong)((ulong)((ulong)((ulong)ctx->GetU64(0) + (ulong)ctx->GetU64(0))) + 0)));
                    if (!secondMismatch)
                    {
                        ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(3) >> 4)));
                        ctx->SetU64(4, unchecked((ulong)((ulong)(ctx->GetU64(2) & 1))));
                    }
                    useProduct = ctx->GetU64(4) != ctx->GetU64(0);
                    ctx->SetS32(7, unchecked((int)4849664));
                }
                if (useProduct)
                {
                    ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 12u))))));
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(17) + 12u))))));
                    // Pops the head of the first free list, at 4849664 minus 2524. A zero head
                    // means the list is empty.
                    ctx->SetS32(16, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(7) + 4294964772u))))));
                    bool noFreeNode = ctx->GetU64(16) == ctx->GetU64(0);
                    // Signed 32×32 multiply of the two offset-12 fields. LO and HI receive the
                    // sign-extended low and high words; for 3 × -4 the values are -12 and -1. Only
                    // the low word is kept as the node value.
                    long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)product;
                    ctx->HI = (ulong)(int)(product >> 32);
                    ctx->SetS32(17, (int)product);
                    // Taking a free node: its word at offset 12 is the next link, and it is
                    // written back as the new list head before the node is changed.
                    if (!noFreeNode)
                    {
                        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0u))))));
                        ctx->SetS32(3, unchecked((int)4849664));
                        ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 12u))))));
                        // Register 5 points to a bookkeeping block at 4849664 minus 8332. Its word
                        // 0 is compared as a limit, word 4 is a count and word 8 is an array base.
                        ctx->SetS32(5, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 4294958964u))))));
                        // Bit 2 is set in the node's flags first and cleared again below if the
                        // bookkeeping array has no room.
                        ctx->SetU64(6, unchecked((ulong)((ulong)(ctx->GetU64(2) | 4))));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(7) + 4294964772u)), unchecked((uint)ctx->GetU32(4)));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0u)), unchecked((uint)ctx->GetU32(6)));
                        ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 4u))))));
                        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 0u))))));
                        // A signed compare of count against limit. With count 3 and limit 4 the
                        // node goes into slot 3 and the count becomes 4; with count 4 and limit 4
                        // nothing is stored.
                        ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL)));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 8u))))));
                            ctx->SetS32(3, unchecked((int)((int)((uint)ctx->GetU32(4) << 2))));
                            ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(4) + 1)));
                            ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2))));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 0u)), unchecked((uint)ctx->GetU32(16)));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 4u)), unchecked((uint)ctx->GetU32(4)));
                        }
                        else
                        {
                            // -5 masks off bit 2 only, so a flags word of 0x14 becomes 0x10. The
                            // node keeps every other flag bit.
                            ctx->SetS32(2, unchecked((int)-5));
                            ctx->SetU64(2, unchecked((ulong)((ulong)(ctx->GetU64(6) & ctx->GetU64(2)))));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0u)), unchecked((uint)ctx->GetU32(2)));
                        }
                        // The product is stored at offset 12 on both outcomes. A free-list node
                        // keeps its existing offset-8 word.
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 12u)), unchecked((uint)ctx->GetU32(17)));
                        ctx->SetU64(19, unchecked((ulong)((ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)))));
                    }
                    else
                    {
                        ctx->SetS32(2, unchecked((int)5439488));
                        ctx->SetS32(5, unchecked((int)16));
                        ctx->SetU64(31, unchecked((ulong)((long)((ulong)3584888))));
                        // With the free list empty, sub_003AD6B8 is called with a size argument of
                        // 16 and the word at 5439488 minus 26344. Its return value in register 2
                        // becomes the new node.
                        ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 4294940952u))))));
                        sub_003AD6B8(ctx, ram);
                        ctx->SetU64(16, unchecked((ulong)((ulong)((ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0))) + 0)));
                        ctx->SetS32(5, unchecked((int)7));
                        ctx->SetU64(4, unchecked((ulong)((ulong)((ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))) + 0)));
                        ctx->SetU64(31, unchecked((ulong)((long)((ulong)3584908))));
                        ctx->SetU64(19, unchecked((ulong)((ulong)((ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))) + 0)));
                        // sub_003ACB48 receives the new node in register 4 and 7 in register 5;
                        // the float path passes 6 instead.
                        sub_003ACB48(ctx, ram);
                        ctx->SetS32(3, unchecked((int)5242880));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 12u)), unchecked((uint)ctx->GetU32(17)));
                        ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + -27280)));
                        // A node that did not come from the free list gets a fixed value at offset
                        // 8 (5242880 minus 27280), where the entries' table pointer is read later.
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 8u)), unchecked((uint)ctx->GetU32(3)));
                    }
                }
                else
                {
                    ctx->SetU64(31, unchecked((ulong)((long)((ulong)3584932))));
                    ctx->SetU64(4, unchecked((ulong)((ulong)((ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))) + 0)));
                    // Each entry is handed to sub_003A8808 in register 4, and its float result
                    // comes back in FPU register 0. The first result is kept in register 20, which
                    // the frame preserves for the caller.
                    sub_003A8808(ctx, ram);
                    ctx->SetFpuBits(20, unchecked((uint)ctx->GetFpuBits(0)));
                    ctx->SetU64(31, unchecked((ulong)((long)((ulong)3584944))));
                    ctx->SetU64(4, unchecked((ulong)((ulong)((ulong)((ulong)ctx->GetU64(17) + (ulong)ctx->GetU64(0))) + 0)));
                    sub_003A8808(ctx, ram);
                    ctx->SetS32(7, unchecked((int)4849664));
                    // This path pops from a second free list, 4 bytes below the first, at 4849664
                    // minus 2528.
                    ctx->SetS32(16, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(7) + 4294964768u))))));
                    bool noFreeNode = ctx->GetU64(16) == ctx->GetU64(0);
                    // The two float results are multiplied with Ps2Float.Mul rather than the C#
                    // operator. The product is stored as raw bits at the node's offset 12.
                    ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                    if (!noFreeNode)
                    {
                        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0u))))));
                        ctx->SetS32(3, unchecked((int)4849664));
                        ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 12u))))));
                        // Node bookkeeping matches the integer path: the same block at 4849664
                        // minus 8332, the same bit 2 set-or-clear rule, only the list head
                        // differs.
                        ctx->SetS32(5, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 4294958964u))))));
                        ctx->SetU64(6, unchecked((ulong)((ulong)(ctx->GetU64(2) | 4))));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(7) + 4294964768u)), unchecked((uint)ctx->GetU32(4)));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0u)), unchecked((uint)ctx->GetU32(6)));
                        ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 4u))))));
                        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 0u))))));
                        ctx->SetU64(2, unchecked((ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL)));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 8u))))));
                            ctx->SetS32(3, unchecked((int)((int)((uint)ctx->GetU32(4) << 2))));
                            ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(4) + 1)));
                            ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + (int)ctx->GetS32(2))));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 0u)), unchecked((uint)ctx->GetU32(16)));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(5) + 4u)), unchecked((uint)ctx->GetU32(4)));
                        }
                        else
                        {
                            ctx->SetS32(2, unchecked((int)-5));
                            ctx->SetU64(2, unchecked((ulong)((ulong)(ctx->GetU64(6) & ctx->GetU64(2)))));
                            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 0u)), unchecked((uint)ctx->GetU32(2)));
                        }
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 12u)), unchecked((uint)ctx->GetFpuBits(20)));
                        ctx->SetU64(19, unchecked((ulong)((ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0)))));
                    }
                    else
                    {
                        ctx->SetS32(2, unchecked((int)5439488));
                        ctx->SetS32(5, unchecked((int)16));
                        ctx->SetU64(31, unchecked((ulong)((long)((ulong)3585072))));
                        ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 4294940952u))))));
                        sub_003AD6B8(ctx, ram);
                        ctx->SetU64(16, unchecked((ulong)((ulong)((ulong)((ulong)ctx->GetU64(2) + (ulong)ctx->GetU64(0))) + 0)));
                        // Passes 6 where the integer path passes 7, and stores a different fixed
                        // offset-8 value (5242880 minus 29800).
                        ctx->SetS32(5, unchecked((int)6));
                        ctx->SetU64(4, unchecked((ulong)((ulong)((ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))) + 0)));
                        ctx->SetU64(31, unchecked((ulong)((long)((ulong)3585092))));
                        ctx->SetU64(19, unchecked((ulong)((ulong)((ulong)((ulong)ctx->GetU64(16) + (ulong)ctx->GetU64(0))) + 0)));
                        sub_003ACB48(ctx, ram);
                        ctx->SetS32(3, unchecked((int)5242880));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 12u)), unchecked((uint)ctx->GetFpuBits(20)));
                        ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + -29800)));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(16) + 8u)), unchecked((uint)ctx->GetU32(3)));
                    }
                }
                // Reloads the count after the building code, since it called routines that share
                // memory with this structure.
                ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 0u))))));
            }
            // Register 22 holds the loop bound of 2, and registers 17 and 21 hold a base from
            // which argument addresses are made by negative offsets.
            ctx->SetS32(22, unchecked((int)2));
            ctx->SetS32(17, unchecked((int)5111808));
            // With fewer than 2 entries the two-entry loop and the count reduction are skipped,
            // and the node is simply pushed.
            ctx->SetU64(2, unchecked((ulong)((long)(((long)ctx->GetS64(2) < 2L) ? 1UL : 0UL))));
            bool fewEntries = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(21, unchecked((int)5111808));
            if (!fewEntries)
            {
                // Register 16 is now a 1-based position from the end of the array, not the entry
                // pointer it held earlier.
                ctx->SetS32(16, unchecked((int)1));
                ctx->SetS32(20, unchecked((int)5111808));
                ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 0u))))));
                bool continueLoop;
                // The bound test is 2 < position after incrementing, so the loop runs exactly
                // twice: position 1 handles index count-1 and position 2 handles count-2.
                do
                {
                    ctx->SetS32(5, unchecked((int)((int)ctx->GetS32(20) + -6224)));
                    ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 8u))))));
                    ctx->SetS32(6, unchecked((int)((int)ctx->GetS32(17) + -6424)));
                    // The count is reloaded at the end of every pass, so the index uses the value
                    // in memory after the previous call.
                    ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(2) - (int)ctx->GetS32(16))));
                    ctx->SetS32(7, unchecked((int)180));
                    ctx->SetS32(2, unchecked((int)((int)((uint)ctx->GetU32(2) << 2))));
                    ctx->SetS32(16, unchecked((int)((int)ctx->GetS32(16) + 1)));
                    ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(2) + (int)ctx->GetS32(3))));
                    ctx->SetS32(9, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 0u))))));
                    // Each entry's offset-8 word points to a table. The signed 16-bit value at
                    // table offset 16 is added to the entry pointer to form the first argument,
                    // and the word at offset 20 is the call target.
                    ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(9) + 8u))))));
                    ctx->SetS32(4, unchecked((int)((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 16u))))));
                    ctx->SetS32(8, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(3) + 20u))))));
                    {
                        uint __s0 = (uint)ctx->GetU32(8);
                        ctx->SetU64(31, unchecked((ulong)((long)((ulong)3585200))));
                        ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(9) + (int)ctx->GetS32(4))));
                        // Registers 5, 6 and 7 were filled before the call as extra arguments: two
                        // addresses below fixed bases and the constant 180.
                        RuntimeDispatcher.CallIndirect(__s0, ctx, ram);
                    }
                    ctx->SetU64(2, unchecked((ulong)((long)(((long)ctx->GetS64(22) < (long)ctx->GetS64(16)) ? 1UL : 0UL))));
                    continueLoop = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 0u))))));
                } while (continueLoop);
                // After both calls, 2 is subtracted from the current count, dropping the two
                // entries just handled.
                ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(2) + -2)));
                Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 0u)), unchecked((uint)ctx->GetU32(2)));
            }
            ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 0u))))));
            ctx->SetS32(5, unchecked((int)((int)ctx->GetS32(21) + -6480)));
            // Pushes the node: it is stored at base + count*4 and the count is increased by one.
            // For count 3 it lands at B+12 and the count becomes 4.
            ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 8u))))));
            ctx->SetS32(6, unchecked((int)((int)ctx->GetS32(17) + -6424)));
            ctx->SetS32(2, unchecked((int)((int)((uint)ctx->GetU32(3) << 2))));
            // Register 7 carries 138 as an argument to the node's call below, in place of the 180
            // used for the entries.
            ctx->SetS32(7, unchecked((int)138));
            ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(2) + (int)ctx->GetS32(4))));
            ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + 1)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 0u)), unchecked((uint)ctx->GetU32(19)));
            Ps2Memory.Write32(ctx, ram, unchecked((uint)(ctx->GetU32(18) + 0u)), unchecked((uint)ctx->GetU32(3)));
            // The node is called through its own table, using offset 8 as the signed adjustment
            // and offset 12 as the target, not the 16/20 pair used for the entries.
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(19) + 8u))))));
            ctx->SetS32(4, unchecked((int)((int)(short)Ps2Memory.Read16(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 8u))))));
            ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(2) + 12u))))));
            {
                uint __s0 = (uint)ctx->GetU32(3);
                ctx->SetU64(31, unchecked((ulong)((long)((ulong)3585280))));
                ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(19) + (int)ctx->GetS32(4))));
                RuntimeDispatcher.CallIndirect(__s0, ctx, ram);
            }
            // Restores registers 16–22, 31 and FPU register 20 from the same offsets used at
            // entry, after all calls have returned.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 112u))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 96u))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 80u))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 64u))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 48u))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 32u))));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 16u))));
            ctx->SetU64(31, unchecked((ulong)((ulong)Ps2Memory.Read64(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 0u))))));
            ctx->SetFpuBits(20, unchecked((uint)Ps2Memory.Read32(ctx, ram, unchecked((uint)(ctx->GetU32(29) + 128u)))));
            // Releases the 144-byte frame before control passes back to the dispatcher using the
            // restored register 31.
            ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + 144)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
