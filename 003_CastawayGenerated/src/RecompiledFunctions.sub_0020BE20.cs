/*
 * Empties four singly linked lists that hang off one record and clears the record's four list
 * heads. The record is found through a pointer table whose base is read from offset 312 of the
 * object passed in register 4, using the 1-based index passed in register 5. The lists are walked
 * one after another, with heads at record offsets 8, 12, 16 and 20. For each node, the code reads
 * its next pointer first. It then hands the node's +4 sub-object (when non-null) to sub_003BD250
 * and sub_003BFF60, zeroes the node's two words, and passes the node to sub_003C0480. Once a list
 * is drained, its head field is set to zero.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0020BE20(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // stack frame setup.
        if (RuntimeDispatcher.CheckEntry(2145824u, ctx, ram))
        {
            return;
        }
        // Reserves a 96-byte frame. Registers 16 to 20 are saved as 128-bit values at offsets 16
        // to 80 and register 31 at offset 0, because the loops keep their state in these registers
        // across calls. The epilogue restores them in the same layout.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        // Registers 19 and 20 keep the two arguments across all calls: 19 holds the object whose
        // table base sits at offset 312, and 20 holds the 1-based table index.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        // The record address is table[index*4 - 4], where 4294967292u wraps to -4 in 32-bit
        // arithmetic. For example, index 3 with table base T reads T+12-4 = T+8, the third word.
        // Index 0 would read the word just before the table.
        ctx->SetS32(3, (int)((uint)ctx->GetU32(20) << 2));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312u));
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292u));
        // Register 18 starts as the head of the first list, kept at record offset 8.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        while (true)
        {
            // The zero test is taken before register 17 is set to the current node, and a null
            // current pointer ends the walk. Register 17 can never be zero inside the body,
            // because it equals the non-zero register 18.
            bool flag = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
            if (flag)
            {
                break;
            }
            bool flag2 = ctx->GetU64(17) == ctx->GetU64(0);
            // The next pointer at node offset 0 is fetched before the node is processed. Offset 0
            // is zeroed below and the node is passed to sub_003C0480, so reading it afterwards
            // would lose the rest of the list.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            if (!flag2)
            {
                // Register 16 is the sub-object pointer stored at node offset 4. A null pointer
                // only has its field written as zero again and skips both call pairs.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (uint)ctx->GetU64(0));
                }
                else
                {
                    // When the sub-object's word at offset 8 is non-zero, sub_003BD250 runs first.
                    // Its result in register 2 becomes argument 4 for sub_003BFF60, with the
                    // sub-object's word at offset 4 as argument 5.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        // Register 31 is loaded with the address just after each call, the way a
                        // MIPS jal would set it. Whatever the callee hands back to the dispatcher
                        // therefore resumes at the matching point.
                        ctx->SetU64(31, 2145936uL);
                        sub_003BD250(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetU64(31, 2145948uL);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                    }
                    // This pair runs for every non-null sub-object. It calls sub_003BD250 again
                    // and passes its result together with the sub-object pointer itself to
                    // sub_003BFF60.
                    ctx->SetU64(31, 2145960uL);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 2145972uL);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    // The node's sub-object link is cleared only after both call pairs have used
                    // register 16.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (uint)ctx->GetU64(0));
                }
                // Register 4 is set to the node, and its next field is zeroed before sub_003C0480
                // receives it. The node therefore leaves the list fully detached.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2145988uL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
        }
        // The table base is reloaded from offset 312 rather than kept, so any change the callees
        // made to it is seen when the record is looked up again.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312u));
        ctx->SetS32(4, (int)((uint)ctx->GetU32(20) << 2));
        // From here on, register 20 holds the byte offset index*4 instead of the index. The later
        // lookups add it to the table base directly and no longer shift.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        // The first head is zeroed only after the whole walk, so the record still points at the
        // list while its nodes are being handed out.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, (uint)ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312u));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294967292u));
        // The second list, with its head at record offset 8+4 = 12, is walked the same way.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
        while (true)
        {
            bool flag3 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
            if (flag3)
            {
                break;
            }
            bool flag4 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            if (!flag4)
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (uint)ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 2146092uL);
                        sub_003BD250(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetU64(31, 2146104uL);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                    }
                    ctx->SetU64(31, 2146112uL);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 2146124uL);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (uint)ctx->GetU64(0));
                }
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2146140uL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312u));
        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        // Zeroes the second list's head once every node from offset 12 has been detached.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, (uint)ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312u));
        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        // The third list starts at record offset 16, reached through the same freshly read table
        // entry.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
        while (true)
        {
            bool flag5 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
            if (flag5)
            {
                break;
            }
            bool flag6 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            if (!flag6)
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (uint)ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 2146236uL);
                        sub_003BD250(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetU64(31, 2146248uL);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                    }
                    ctx->SetU64(31, 2146256uL);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 2146268uL);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (uint)ctx->GetU64(0));
                }
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2146284uL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312u));
        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        // Zeroes the third list's head, then looks up the record once more for the fourth list.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, (uint)ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312u));
        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        // The fourth and last list starts at record offset 20.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        while (true)
        {
            bool flag7 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
            if (flag7)
            {
                break;
            }
            bool flag8 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            if (!flag8)
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (uint)ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(31, 2146380uL);
                        sub_003BD250(ctx, ram);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                        ctx->SetU64(31, 2146392uL);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        sub_003BFF60(ctx, ram);
                    }
                    ctx->SetU64(31, 2146400uL);
                    sub_003BD250(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 2146412uL);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003BFF60(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (uint)ctx->GetU64(0));
                }
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2146428uL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), (uint)ctx->GetU64(0));
                sub_003C0480(ctx, ram);
            }
        }
        // The epilogue is interleaved with the last head clear. The record address in register 3
        // is computed before the saved registers are restored, so the store below still targets
        // the right record.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 312u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetS32(2, ctx->GetS32(20) + ctx->GetS32(2));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Zeroes the fourth head. This store uses only register 3, whose value the restores above
        // do not touch.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20u, (uint)ctx->GetU64(0));
        // Releases the 96-byte frame and returns through the dispatcher, using the register 31
        // value restored from offset 0.
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
