/*
 * Sets bit 23 of the word at address 0x10002010, then fills a group of words inside the block
 * passed in register 4, choosing the values by the word at offset 2172 of that block. A value of 0
 * stores fixed values built on 0x70000000, and a value of 1 stores addresses relative to the
 * block. Any other value hands the block, plus a constant in register 5, to sub_00471020 instead
 * of returning through OnReturn here.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;

using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static unsafe void sub_0046BF00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0046BF00u, ctx, ram)) return;
        ctx->SetS32(5, 268435456);  // lui
        ctx->SetS32(3, -8454144);  // lui
        // The mask 0xFF7FFFFF clears bit 23 and the following or with 0x00800000 sets it again, so
        // only that bit is forced on and every other bit is written back unchanged.
        ctx->SetU64(5, (ctx->GetU64(5) | 8208));  // ori
        ctx->SetU64(3, (ctx->GetU64(3) | 65535));  // ori
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));  // lw $v0
        ctx->SetS32(6, 8388608);  // lui
        ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));  // daddu
        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));  // and
        ctx->SetU64(2, (ctx->GetU64(2) | ctx->GetU64(6)));  // or
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(5), (uint)ctx->GetU32(2));  // sw $v0
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 2172)));  // lw $v1
        bool nonZero = ctx->GetU64(3) != ctx->GetU64(0);
        // Register 2 holds 1 only so the offset-2172 word can be compared with it below; the 0 and
        // 1 paths overwrite it before storing.
        ctx->SetS32(2, 1);  // addiu
        if (!nonZero)
        {
            ctx->SetS32(2, 1879048192);  // lui
            ctx->SetS32(3, 1879048192);  // lui
            ctx->SetS32(4, 1879048192);  // lui
            ctx->SetS32(5, 1879048192);  // lui
            ctx->SetS32(6, 1879048192);  // lui
            // Values written: offset 2096 gets 0x70003600, 1440 gets 0x70000000, 1444 gets
            // 0x70001800, 1760 gets 0x70001B00, 1764 gets 0x70003300, and 2080 is cleared.
            ctx->SetU64(2, (ctx->GetU64(2) | 13824));  // ori
            ctx->SetU64(3, (ctx->GetU64(3) | 6144));  // ori
            ctx->SetU64(4, (ctx->GetU64(4) | 6912));  // ori
            ctx->SetU64(5, (ctx->GetU64(5) | 13056));  // ori
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 2096), (uint)ctx->GetU32(2));  // sw $v0
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 1440), (uint)ctx->GetU32(6));  // sw $a2
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 1444), (uint)ctx->GetU32(3));  // sw $v1
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 1760), (uint)ctx->GetU32(4));  // sw $a0
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 1764), (uint)ctx->GetU32(5));  // sw $a1
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 2080), (uint)0);  // sw $zero
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;  // jr $ra
        }
        bool notOne = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(5, 5308416);  // lui
        if (!notOne)
        {
            ctx->SetS32(2, 268369920);  // lui
            ctx->SetS32(4, (ctx->GetS32(7) + 2176));  // addiu
            ctx->SetU64(2, (ctx->GetU64(2) | 65535));  // ori
            ctx->SetS32(3, (ctx->GetS32(7) + 2944));  // addiu
            // The addresses block+2176 and block+2944 are cut to their low 28 bits and or-ed with
            // 0x30000000. For a block at 0x00500000 this gives 0x30500880 and 0x30500B80, while
            // offset 2096 receives block+3712, which is 0x00500E80, without the mask.
            ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));  // and
            ctx->SetU64(4, (ctx->GetU64(4) & ctx->GetU64(2)));  // and
            ctx->SetS32(5, 805306368);  // lui
            ctx->SetS32(2, (ctx->GetS32(7) + 3712));  // addiu
            ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(5)));  // or
            ctx->SetU64(4, (ctx->GetU64(4) | ctx->GetU64(5)));  // or
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 2096), (uint)ctx->GetU32(2));  // sw $v0
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 1444), (uint)ctx->GetU32(4));  // sw $a0
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 1764), (uint)ctx->GetU32(3));  // sw $v1
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 2080), (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 1440), (uint)0);  // sw $zero
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(7) + 1760), (uint)0);  // sw $zero
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;  // jr $ra
        }
        // Register 31 still holds this method's own link value when sub_00471020 runs, and nothing
        // follows the call here.
        ctx->SetU64(4, (ctx->GetU64(7) + ctx->GetU64(0)));  // daddu
        ctx->SetS32(5, (ctx->GetS32(5) + -30560));  // addiu
        sub_00471020(ctx, ram);
    }
}
