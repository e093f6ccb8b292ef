/*
 * Looks up a 1-based entry in the table of 24-byte entries that sub_0024C9C0 counts, and returns a
 * word from it or 0. The index arrives in a1 and is sign-extended to 16 bits into s0; the object
 * stays in s1. The status step with the slot at +96/+100 and sub_001DFA00 matches sub_0024C9C0. If
 * sub_001DF9F8 returns zero and the index is within 1..count, the result is the word at offset +16
 * of that entry. A zero result, including one from a rejected index, is reported to sub_001DFA00
 * with -100 and returned as 0.
 */
#pragma warning disable CS0219, CS0162

namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;


public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveOptimization)]
    public static void sub_0024CA48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024CA48u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // sll $a1,$a1,16
        ctx->SetS32(5, (int)(ctx->GetU32(5) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Keeps the low halfword of a1 as a signed value. For example, 0x0001FFFF becomes -1 and
        // 0x00000003 stays 3.
        ctx->SetS32(16, ctx->GetS32(5) >> 16);
        // sd $ra,0x0($sp)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u));
        uint call_target_0024CA48_0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0024CA78u);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(call_target_0024CA48_0, ctx, ram);
        bool branch_0024CA48_1_0024CB14 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        if (branch_0024CA48_1_0024CB14)
        {
            ctx->SetU64(31, 0x0024CA88u);
            ctx->SetS32(5, -49);
            sub_001DFA00(ctx, ram);
        }
        else
        {
            ctx->SetU64(31, 0x0024CA98u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001DFA00(ctx, ram);
        }
        ctx->SetU64(31, 0x0024CAA0u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001DF9F8(ctx, ram);
        bool branch_0024CA48_2_0024CB2C = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (branch_0024CA48_2_0024CB2C)
        {
            // An index of 0 or less skips the lookup and yields 0.
            bool condition_0024CA48_0 = ctx->GetS64(16) <= 0L;
            // The +312 pointer is loaded before the index test, so it is read even when the index
            // is rejected.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 312u));
            if (!condition_0024CA48_0)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(3, -1431699456);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetU64(3, ctx->GetU64(3) | 43691ul);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(5));
                // This is the same exact-division multiply as in sub_0024C9C0, followed by a plain
                // shift by 3. The full 32-bit count is compared, so a span of 72 gives a count of
                // 3.
                var product_0024CA48_0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)product_0024CA48_0;
                ctx->HI = (ulong)unchecked((int)(product_0024CA48_0 >> 32));
                ctx->SetS32(2, (int)product_0024CA48_0);
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
                // An index above the count yields 0. An index equal to the count is accepted.
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(16) ? 1 : 0));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetS32(2, 24);
                    var product_0024CA48_1 = (long)ctx->GetS32(16) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)product_0024CA48_1;
                    ctx->HI = (ulong)unchecked((int)(product_0024CA48_1 >> 32));
                    ctx->SetS32(3, (int)product_0024CA48_1);
                    ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(5));
                    // start + index*24 - 8 is offset +16 of the entry at index-1. For example,
                    // index 2 with start 0x1000 reads 0x1028.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967288u));
                }
            }
            else
            {
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // A zero word read from the table is handled the same way as a rejected index.
            bool branch_0024CA48_3_0024CB24 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (branch_0024CA48_3_0024CB24)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0024CB04u);
                // jal 0x1dfa00; li $a1,0xffffff9c
                ctx->SetS32(5, -100);
                sub_001DFA00(ctx, ram);
                // Returns 0 after reporting -100.
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // ld $ra,0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
