/*
 * Emulates a routine on a CPU context and RAM image, following MIPS register conventions. It takes
 * two arguments in r4 and r5, gets a pointer from sub_00344028(8192) and stores zero at its first
 * halfword. It then compares the second argument through sub_0047C808 against two constants to
 * choose one of two call chains on the first argument and that pointer. Afterwards it calls
 * sub_00344028 again with a size computed from sub_003DFC40's result, passes the old pointer to
 * sub_00344060, and returns the new pointer in r2.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
public static partial class RecompiledFunctions
{
[MethodImpl(MethodImplOptions.AggressiveOptimization)]
public static unsafe void sub_002F40A8(CpuContext* ctx, byte* ram)
{
    // When the dispatcher reports true for this entry address, the whole body is skipped,
    // including the frame setup.
    if (RuntimeDispatcher.CheckEntry(0x002F40A8, ctx, ram)) return;

    ctx->SetS32(29, ctx->GetS32(29)+-80);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+64, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32, ctx->GetVec(18));
    // Adding r0, which always reads zero, makes this a plain copy: the first argument is kept in
    // r16 and the second in r18.
    ctx->SetU64(16, ctx->GetU64(4)+ctx->GetU64(0)); // move
    ctx->SetS32(4, 8192); // ori
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+48, ctx->GetVec(17));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+16, ctx->GetU64(31));
    // Each jal sets r31 first and then runs its delay-slot instruction before the call, so the
    // next line still belongs to the call's setup.
    ctx->SetU64(31, 0x002F40CCUL); // jal 0x002f40cc
    ctx->SetU64(18, ctx->GetU64(5)+ctx->GetU64(0)); // move
    sub_00344028(ctx, ram);
    ctx->SetU64(17, ctx->GetU64(2)+ctx->GetU64(0)); // move
    ctx->SetS32(4, 5046272); // lui
    // The stored value comes from r0, so the halfword at the returned pointer becomes zero.
    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)ctx->GetU32(0)); // sh
    // 5046272 plus 22000 gives 5068272, the first argument to sub_0047C808.
    ctx->SetS32(4, ctx->GetS32(4)+22000); // addu
    ctx->SetU64(31, 0x002F40E4UL); // jal 0x002f40e4
    ctx->SetU64(5, ctx->GetU64(18)+ctx->GetU64(0)); // move
    sub_0047C808(ctx, ram);
    // The condition is captured right after the call, because the delay-slot load of r4 on the
    // next line must run on both paths.
    var cond_0x002f40d4 = !(ctx->GetU64(2)==ctx->GetU64(0)); // bne
    ctx->SetS32(4, 5046272); // lui
    if (!cond_0x002f40d4)
    {
        // The second argument is the word at offset 288 from the first argument.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+288)); // lw
        ctx->SetU64(31, 0x002F40F8UL); // jal 0x002f40f8
        ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0)); // move
        sub_002FADF0(ctx, ram);
        var cond_0x002f4108 = (ctx->GetU64(2)==ctx->GetU64(0)); // beq
        ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0)); // move
        if (!cond_0x002f4108)
        {
            ctx->SetU64(31, 0x002F4108UL); // jal 0x002f4108
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+288)); // lw
            sub_002FAF20(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2)+ctx->GetU64(0)); // move
            ctx->SetU64(31, 0x002F4114UL); // jal 0x002f4114
            ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0)); // move
            sub_003DFCA0(ctx, ram);
        }
    }
    else
    {
        ctx->SetU64(5, ctx->GetU64(18)+ctx->GetU64(0)); // move
        ctx->SetU64(31, 0x002F4128UL); // jal 0x002f4128
        // This time the constant is 5046272 plus 22016, giving 5068288.
        ctx->SetS32(4, ctx->GetS32(4)+22016); // addu
        sub_0047C808(ctx, ram);
        if (ctx->GetU64(2)==ctx->GetU64(0)) // beq
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+288)); // lw
            ctx->SetU64(31, 0x002F413CUL); // jal 0x002f413c
            ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0)); // move
            sub_002FADF0(ctx, ram);
            if (!(ctx->GetU64(2)==ctx->GetU64(0))) // bne
            {
                ctx->SetU64(31, 0x002F414CUL); // jal 0x002f414c
                // The stack pointer is passed as scratch storage that sub_00261588, sub_002F5210,
                // sub_00261C50 and sub_00261698 share.
                ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0)); // move
                sub_00261588(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(29)+ctx->GetU64(0)); // move
                ctx->SetU64(31, 0x002F4158UL); // jal 0x002f4158
                ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0)); // move
                sub_002F5210(ctx, ram);
                ctx->SetU64(31, 0x002F4160UL); // jal 0x002f4160
                ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0)); // move
                sub_00261C50(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2)+ctx->GetU64(0)); // move
                ctx->SetU64(31, 0x002F416CUL); // jal 0x002f416c
                ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0)); // move
                sub_003DFCA0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29)+ctx->GetU64(0)); // move
                ctx->SetU64(31, 0x002F4178UL); // jal 0x002f4178
                ctx->SetS32(5, 2); // addiu
                sub_00261698(ctx, ram);
            }
        }
    }
    ctx->SetU64(31, 0x002F4180UL); // jal 0x002f4180
    ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0)); // move
    sub_003DFC40(ctx, ram);
    ctx->SetU64(31, 0x002F4188UL); // jal 0x002f4188
    ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0)); // move
    sub_002753B8(ctx, ram);
    ctx->SetU64(31, 0x002F4190UL); // jal 0x002f4190
    ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0)); // move
    sub_003DFC40(ctx, ram);
    ctx->SetU64(31, 0x002F4198UL); // jal 0x002f4198
    ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0)); // move
    sub_003DFC40(ctx, ram);
    // The size is (result + 1) shifted left once. For example, a result of 5 gives 12.
    ctx->SetS32(2, ctx->GetS32(2)+1); // addiu
    ctx->SetU64(31, 0x002F41A4UL); // jal 0x002f41a4
    ctx->SetS32(4, (int)((int)(uint)ctx->GetU32(2))<<1); // sll
    sub_00344028(ctx, ram);
    ctx->SetU64(16, ctx->GetU64(2)+ctx->GetU64(0)); // move
    ctx->SetU64(5, ctx->GetU64(17)+ctx->GetU64(0)); // move
    ctx->SetU64(31, 0x002F41B4UL); // jal 0x002f41b4
    ctx->SetU64(4, ctx->GetU64(16)+ctx->GetU64(0)); // move
    sub_003DFCA0(ctx, ram);
    ctx->SetU64(31, 0x002F41BCUL); // jal 0x002f41bc
    ctx->SetU64(4, ctx->GetU64(17)+ctx->GetU64(0)); // move
    sub_00344060(ctx, ram);
    // The pointer from the second sub_00344028 call is the return value.
    ctx->SetU64(2, ctx->GetU64(16)+ctx->GetU64(0)); // move
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48)); // lq
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+64)); // lq
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32)); // lq
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+16)); // ld
    ctx->SetS32(29, ctx->GetS32(29)+80);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // return 
}
}
}
