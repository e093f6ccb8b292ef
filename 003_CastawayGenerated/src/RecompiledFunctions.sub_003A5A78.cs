/*
 * Builds a result from the argument registers r4 and r5. When r5 is zero it returns a word read
 * from a fixed global. Otherwise it turns r5 into start and end indices and asks sub_003B4700 for
 * an object covering that range. It stores that object in a node, popped from a linked list or
 * else obtained through sub_003AD6B8 and sub_003A4BC0, and returns the node in r2. Objects keep a
 * 16-bit count at offset 0 that is raised before use and lowered afterwards, and a count that
 * drops to zero leads to a call to sub_003AD7F8. Registers r16 to r21 and r31 are spilled to a
 * 160-byte frame and restored before RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
// ReSharper disable RedundantIfElseBlock
// ReSharper disable RedundantAssignment
namespace Castaway.Generated;
public static partial class RecompiledFunctions
{
    public static unsafe void sub_003A5A78(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher claims this entry address, nothing below runs, not even the frame
        // setup.
        if (RuntimeDispatcher.CheckEntry(0x003A5A78U, ctx, ram)) return;
        // Frame: sp+48 keeps r31, and sp+64 to sp+159 keep r21 down to r16 as 128-bit values so
        // their upper halves survive too. sp+0, sp+16 and sp+32 hold object addresses that are
        // reloaded after calls.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (-160)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(19));
        ctx->SetS32(19, (int)(4849664));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(16));
        // The unsigned offset wraps modulo 2^32, so this reads the halfword at r19 - 2520. That is
        // the same address r20 gets below.
        ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4294964776U)));
        ctx->SetS32(16, (int)(9961472));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(20));
        // r16 is the default end index; only the lookup for r5 >= 2 replaces it. It is positive,
        // so if it is not below the length, the clamp below cuts it to that length.
        ctx->SetU64(16, ctx->GetU64(16) | 38527UL);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(17));
        ctx->SetS32(20, (int)(ctx->GetS32(19) + (-2520)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(18));
        ctx->SetS32(2, (int)(ctx->GetS32(6) + 1));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(21));
        // r5 and r4 are copied into r18 and r21, which are saved in the frame, so they stay usable
        // across the calls below.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetU64(31));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU32(20));
        // Default start index. After the adjustment below, a negative start counts from the end,
        // so -1 selects length - 1.
        ctx->SetS32(17, -1);
        // The count at r20 is raised before the branch. The r5 == 0 path writes the old value
        // back, while the other path lowers it twice, through sp+16 and sp+0, after raising it
        // once more.
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 4294964776U, (ushort)ctx->GetU32(2));
        if (ctx->GetU64(18) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)(5439488));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 4294964776U, (ushort)ctx->GetU32(6));
            // The release check here uses the pre-increment count: only a restored count of zero
            // leads to sub_003AD7F8.
            ctx->SetU64(2, ctx->GetU64(6) & 65535UL);
            // r16 is saved across the call, so this word becomes the return value of the r5 == 0
            // path.
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294945772U)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(20) + 4U)));
                ctx->SetS32(2, (int)(5439488));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952U)));
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                // Each call is preceded by loading r31 with a fixed value; the caller's own r31 is
                // kept at sp+48.
                ctx->SetU64(31, 3825004UL);
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                sub_003AD7F8(ctx, ram);
            }
        }
        else
        {
            ctx->SetS32(2, (int)(5439488));
            // For positive r5, sub_003A8700 receives the last entry of a table whose count is the
            // word at 5439488 - 26280 and whose entry array pointer sits at offset 8. Its result
            // becomes the start index.
            if (ctx->GetS64(18) > 0L)
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016U)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + (-26280)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8U)));
                ctx->SetS32(3, (int)((uint)ctx->GetS32(3) << 2));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
                ctx->SetU64(31, 3824404UL);
                // With count 3, r3 = array + 12, so the load at r3 - 4 reads entry 2.
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292U)));
                sub_003A8700(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            }
            // r2 is 1 when r5 < 2, so the end-index lookup runs only for r5 >= 2. r5 is set to sp
            // for that call and for the calls that follow.
            ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 2L ? 1 : 0));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(5439488));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294941016U)));
                ctx->SetS32(2, (int)(ctx->GetS32(2) + (-26280)));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8U)));
                // Same table, one entry earlier: with count 3 the load reads entry 1.
                ctx->SetS32(3, (int)(ctx->GetS32(3) + (-1)));
                ctx->SetS32(3, (int)((uint)ctx->GetS32(3) << 2));
                ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(4)));
                ctx->SetU64(31, 3824456UL);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292U)));
                sub_003A8700(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                // r5 is set to sp again after the call because sub_003A8AC8 receives it.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            }
            ctx->SetU64(31, 3824472UL);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            // sub_003A8AC8 gets the original r4 and sp. sub_003B45E8 then gets sp, and its r2
            // serves as the length for the index adjustment.
            sub_003A8AC8(ctx, ram);
            ctx->SetU64(31, 3824480UL);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003B45E8(ctx, ram);
            // Index adjustment for start (r17) and end (r16), interleaved. Each test is -1 < x,
            // that is x >= 0. A negative index gets the length added, then a still-negative one
            // becomes 0, and one not below the length becomes the length. With length 10: start -3
            // becomes 7, end -20 becomes -10 and then 0, and start 15 becomes 10.
            ctx->SetS32(4, -1);
            ctx->SetS32(5, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
            ctx->SetU64(3, (ulong)(ctx->GetS64(4) < ctx->GetS64(17) ? 1 : 0));
            ctx->SetS32(6, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
            if (ctx->GetU64(3) == 0UL)
            {
                ctx->SetU64(17, ctx->GetU64(5));
            }
            // r20 is kept at sp+16 so the count can be lowered after sub_003B4700.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(20));
            ctx->SetU64(3, (ulong)(ctx->GetS64(4) < ctx->GetS64(16) ? 1 : 0));
            ctx->SetU64(5, (ulong)(ctx->GetS64(4) < ctx->GetS64(17) ? 1 : 0));
            if (ctx->GetU64(3) == 0UL)
            {
                ctx->SetU64(16, ctx->GetU64(6));
            }
            if (ctx->GetU64(5) == 0UL)
            {
                ctx->SetU64(17, ctx->GetU64(0));
            }
            ctx->SetU64(4, (ulong)(ctx->GetS64(4) < ctx->GetS64(16) ? 1 : 0));
            // The count at r20 is read again and raised by one below; that raise is dropped
            // through sp+0 at the end.
            ctx->SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4294964776U)));
            ctx->SetU64(3, (ulong)(ctx->GetS64(17) < ctx->GetS64(2) ? 1 : 0));
            if (ctx->GetU64(4) == 0UL)
            {
                ctx->SetU64(16, ctx->GetU64(0));
            }
            if (ctx->GetU64(3) == 0UL)
            {
                ctx->SetU64(17, ctx->GetU64(2));
            }
            ctx->SetU64(4, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
            if (ctx->GetU64(4) == 0UL)
            {
                ctx->SetU64(16, ctx->GetU64(2));
            }
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 4294964776U, (ushort)ctx->GetU32(5));
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            // Arguments for sub_003B4700: r4 = sp+32, where it leaves an object address; r5 = sp;
            // r6 = start; r7 = end - start (for example 10 - 7 = 3).
            ctx->SetS32(7, (int)(ctx->GetS32(16) - ctx->GetS32(6)));
            ctx->SetU64(31, 3824576UL);
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 32));
            sub_003B4700(ctx, ram);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32U)));
            // A reference is taken on the object left at sp+32 before the count behind sp+16
            // (still r20) is lowered.
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U)));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + (-1)));
            ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            // Release check: when the lowered count is zero in its low 16 bits, sub_003AD7F8 gets
            // the shared global word, the object, and the object's halfword at offset 4 plus 9.
            // The same check follows each decrement below.
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4U)));
                ctx->SetS32(2, (int)(5439488));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952U)));
                ctx->SetU64(31, 3824636UL);
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                sub_003AD7F8(ctx, ram);
            }
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32U)));
            // sp+16 now holds the sp+32 object, and the decrement below cancels the raise made
            // just before.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU32(5));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + (-1)));
            ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4U)));
                ctx->SetS32(2, (int)(5439488));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952U)));
                ctx->SetU64(31, 3824684UL);
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                sub_003AD7F8(ctx, ram);
            }
            ctx->SetS32(7, (int)(4849664));
            // Pops the head of a linked list stored at 4849664 - 2496. The word at offset 16 of a
            // node links to the next node, and it becomes the new head.
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964800U)));
            ctx->SetS32(3, (int)(4849664));
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16U)));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964U)));
                // Bit 2 of the node's first word is set, and it stays set only if the node is
                // appended to the list at 4849664 - 8332. That happens when its word at +4 is
                // below its word at +0; otherwise mask -5 clears the bit again.
                ctx->SetU64(6, ctx->GetU64(2) | 4UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964800U, ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4U)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8U)));
                    // With 2 entries, the node goes to array + 8 and the word at +4 becomes 3.
                    ctx->SetS32(3, (int)((uint)ctx->GetS32(4) << 2));
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 1));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4U, ctx->GetU32(4));
                }
                else
                {
                    ctx->SetS32(2, -5);
                    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                }
                // r17 = node + 12, the slot that later holds the object. sub_00364250 is called on
                // it, and when it returns zero, sub_003B3B98 follows with r5 = 0.
                ctx->SetS32(17, (int)(ctx->GetS32(16) + 12));
                ctx->SetU64(31, 3824792UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00364250(ctx, ram);
                // r3 is reloaded from sp+16 on every path because the code after the branch
                // increments through it.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 3824812UL);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003B3B98(ctx, ram);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U)));
                }
            }
            else
            {
                // Empty list: sub_003AD6B8 is called with the shared global word and 20, its
                // result is passed to sub_003A4BC0, and that result becomes the node.
                ctx->SetS32(2, (int)(5439488));
                ctx->SetS32(5, 20);
                ctx->SetU64(31, 3824836UL);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952U)));
                sub_003AD6B8(ctx, ram);
                ctx->SetU64(31, 3824844UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_003A4BC0(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U)));
            }
            // Stores the object into the node slot at offset 12. The new object's count is raised
            // before the old slot content is lowered, so if both are the same object its count
            // never reaches zero in between.
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 1));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12U)));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + (-1)));
            ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4U)));
                ctx->SetS32(2, (int)(5439488));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952U)));
                ctx->SetU64(31, 3824908UL);
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                sub_003AD7F8(ctx, ram);
            }
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12U, ctx->GetU32(2));
            // Drops the reference held through sp+16 now that the node slot owns one.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16U)));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + (-1)));
            ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4U)));
                ctx->SetS32(2, (int)(5439488));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952U)));
                ctx->SetU64(31, 3824960UL);
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                sub_003AD7F8(ctx, ram);
            }
            // Lowers the count at r20, saved at sp+0. With the drop through sp+16, this cancels
            // both raises of this path.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0U)));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + (-1)));
            ctx->SetU64(3, ctx->GetU64(2) & 65535UL);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4U)));
                ctx->SetS32(2, (int)(5439488));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952U)));
                ctx->SetU64(31, 3825004UL);
                ctx->SetS32(6, (int)(ctx->GetS32(6) + 9));
                sub_003AD7F8(ctx, ram);
            }
        }
        // Return value: the node on the r5 != 0 path, or the global word loaded on the r5 == 0
        // path.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Restores the saved registers and releases the 160-byte frame before returning through
        // the restored r31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 160));
        RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
    }
}
