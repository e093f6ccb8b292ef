/*
 * Runs the status step with the virtual slot at +96/+100 and sub_001DFA00, as sub_0024C9C0 does.
 * If sub_001DF9F8 then returns nonzero, the result is 0. Otherwise, the container that +312 points
 * to goes to sub_001F53F8 with the second argument and a2 = 0. If the pointer it returns equals
 * the container's word at +4, the result is 0. Any other pointer gives the difference of the two
 * words it points to, divided by 88. Either way, the value is cut to a signed 16-bit result.
 */
#pragma warning disable CS0219, CS0162

namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;


public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveOptimization)]
    public static void sub_0024CB20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024CB20u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // daddu $s0,$a0,$zero; sd $ra,0x0($sp); daddu $s1,$a1,$zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // The halfword at table +96 is added to the object pointer, and the word at +100 is the
        // call target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u));
        uint call_target_0024CB20_0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0024CB4Cu);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(call_target_0024CB20_0, ctx, ram);
        bool branch_0024CB20_1_0024CBD4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (branch_0024CB20_1_0024CBD4)
        {
            ctx->SetU64(31, 0x0024CB5Cu);
            ctx->SetS32(5, -49);
            sub_001DFA00(ctx, ram);
        }
        else
        {
            ctx->SetU64(31, 0x0024CB6Cu);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001DFA00(ctx, ram);
        }
        ctx->SetU64(31, 0x0024CB74u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001DF9F8(ctx, ram);
        bool branch_0024CB20_2_0024CBE8 = ctx->GetU64(2) == ctx->GetU64(0);
        // v0 is cleared before the test, so the skipped path returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (branch_0024CB20_2_0024CBE8)
        {
            // s0 is reused for the container pointer, since the object itself is not read after
            // this point.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 312u));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0024CB90u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // jal 0x1f53f8
            sub_001F53F8(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            // The returned pointer is compared with the container's +4 word, and equality yields
            // 0.
            bool branch_0024CB20_3_0024CC80 = !(ctx->GetU64(5) == ctx->GetU64(2));
            if (branch_0024CB20_3_0024CC80)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                // The constant built here and two lines below is multiplied by the span, then
                // shifted right by 3. This divides exactly for spans that are multiples of 88: a
                // span of 176 gives a low product word of 16 and a result of 2.
                ctx->SetS32(3, -1171390464);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetU64(3, ctx->GetU64(3) | 35747ul);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                var product_0024CB20_0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)product_0024CB20_0;
                ctx->HI = (ulong)unchecked((int)(product_0024CB20_0 >> 32));
                // mflo $v0
                ctx->SetS32(2, (int)product_0024CB20_0);
                // sra $v0,$v0,3
                ctx->SetS32(2, ctx->GetS32(2) >> 3);
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // sll $v0,$v0,16
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
            // sra $v0,$v0,16
            ctx->SetS32(2, ctx->GetS32(2) >> 16);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // ld $ra,0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
