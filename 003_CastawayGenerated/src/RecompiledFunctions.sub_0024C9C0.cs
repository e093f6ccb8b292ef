/*
 * Checks the object through the virtual slot at table offsets +96/+100 and reports the outcome to
 * sub_001DFA00: -49 when the check returns zero, 0 otherwise. Then it calls sub_001DF9F8. If that
 * returns zero, it reads the start and end words of the record that +312 points to. It returns the
 * number of 24-byte entries between them as a signed 16-bit value. Otherwise it returns 0.
 */
#pragma warning disable CS0219, CS0162

namespace Castaway.Generated;

using System.Runtime.CompilerServices;
using Castaway.Core;


public static unsafe partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.AggressiveOptimization)]
    public static void sub_0024C9C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0024C9C0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // daddu $s0,$a0,$zero
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u));
        uint call_target_0024C9C0_0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0024C9E4u);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(call_target_0024C9C0_0, ctx, ram);
        bool branch_0024C9C0_1_0024CAA4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (branch_0024C9C0_1_0024CAA4)
        {
            ctx->SetU64(31, 0x0024C9F4u);
            ctx->SetS32(5, -49);
            sub_001DFA00(ctx, ram);
        }
        else
        {
            ctx->SetU64(31, 0x0024CA04u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001DFA00(ctx, ram);
        }
        ctx->SetU64(31, 0x0024CA0Cu);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_001DF9F8(ctx, ram);
        bool branch_0024C9C0_2_0024CA78 = ctx->GetU64(2) == ctx->GetU64(0);
        // v0 is cleared before the test, so it is the result whenever the count is skipped.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (branch_0024C9C0_2_0024CA78)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 312u));
            // The constant built here and on the next line is multiplied by the byte span. For
            // spans that are exact multiples of 24, the low product word shifted right by 3 is the
            // entry count. Example: start 0x1000 and end 0x1048 give a span of 72, a low product
            // word of 24, and a result of 3.
            ctx->SetS32(3, -1431699456);
            ctx->SetU64(3, ctx->GetU64(3) | 43691ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
            var product_0024C9C0_0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            // LO and HI are updated to match the multiply, even though only the low word is used
            // afterwards.
            ctx->LO = (ulong)(int)product_0024C9C0_0;
            ctx->HI = (ulong)unchecked((int)(product_0024C9C0_0 >> 32));
            ctx->SetS32(2, (int)product_0024C9C0_0);
            // sll $v0,$v0,13
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 13));
            // sra $v0,$v0,16
            ctx->SetS32(2, ctx->GetS32(2) >> 16);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // ld $ra,0x0($sp)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
