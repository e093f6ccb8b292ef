using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // sub_003BEDC8 @ 0x003BEDC8
    public static void sub_003BEDC8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher takes over this entry address, the body is skipped and no register is
        // changed here.
        if (RuntimeDispatcher.CheckEntry(0x3BEDC8, ctx, ram)) return;
            // lw $v0, 0x10B0($a0) (rt=$V0, rs=$A0)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4) + (uint)((ushort)0x10B0))))));
            // Leaf getter: $v0 receives the word at $a0+0x10B0, sign-extended to 64 bits. Nothing
            // is written to memory.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003BEDD0 @ 0x003BEDD0
    public static void sub_003BEDD0(CpuContext* ctx, byte* ram)
    {
        // Same shape as sub_003BEDC8, but reads the word at $a0+0x10A0.
        if (RuntimeDispatcher.CheckEntry(0x3BEDD0, ctx, ram)) return;
            // lw $v0, 0x10A0($a0) (rt=$V0, rs=$A0)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4) + (uint)((ushort)0x10A0))))));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003BEDD8 @ 0x003BEDD8
    public static void sub_003BEDD8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3BEDD8, ctx, ram)) return;
            // addiu $sp, $sp, -0x10 (rt=$SP, rs=$SP)
            ctx->SetS32(29, (int)((ctx->GetS32(29) + -16)));
            // daddu $v1, $a1, $zero (rd=$V1, rs=$A1, rt=$ZERO)
            ctx->SetU64(3, ((ctx->GetU64(5) + ctx->GetU64(0))));
            // sd $ra, 0x0($sp) (rt=$RA, rs=$SP)
            Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x0))), ctx->GetU64(31));
            // lw $v0, 0x10B0($a0) (rt=$V0, rs=$A0)
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4) + (uint)((ushort)0x10B0))))));
            // slt $v0, $v1, $v0 (rd=$V0, rs=$V1, rt=$V0)
            ctx->SetU64(2, ((ctx->GetS64(3) < ctx->GetS64(2)) ? 1u : 0u));
            // Signed compare of index $a1 against the count at $a0+0x10B0. The call path runs only
            // when index < count; otherwise the three bytes at $a2+0..2 are zeroed.
            bool t2addr = (ctx->GetU64(2) == ctx->GetU64(0));
            // addiu $a1, $zero, 0xC (rt=$A1, rs=$ZERO)
            ctx->SetS32(5, (int)((0 + (uint)((ushort)0xC))));
            if (!t2addr) {
            // mult $v1, $a1 (rs=$V1, rt=$A1)
            {
                // mult also sets LO/HI, so they are updated to keep the emulated state exact. Only
                // the low word reaches $a1.
                long _p = ((long)ctx->GetS32(3) * (long)ctx->GetS32(5));
                ctx->LO = ((ulong)((uint)((int)_p)));
                ctx->HI = ((ulong)((uint)((int)(_p >> 32))));
            }
            // Entry address is $a0 + 0x10EC + index*12, so index 2 gives offset 0x1104.
            ctx->SetS32(5, (int)(((int)((long)ctx->GetS32(3) * (long)ctx->GetS32(5)))));
            // addiu $a1, $a1, 0x10EC (rt=$A1, rs=$A1)
            ctx->SetS32(5, (int)((ctx->GetS32(5) + (uint)((ushort)0x10EC))));
            // jal 0x003BB698 (target=$3BB698)
            ctx->SetU64(31, 0x3BEE04ul);
            // addu $a1, $a0, $a1 (rd=$A1, rs=$A0, rt=$A1)
            ctx->SetS32(5, (int)((ctx->GetS32(4) + ctx->GetS32(5))));
            // The delay-slot addu runs before the call so the callee sees the final $a1. $a0 and
            // $a2 pass through unchanged.
            sub_003BB698(ctx, ram);
            // ld $ra, 0x0($sp) (rt=$RA, rs=$SP)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x0)))));
            } else {
            // sb $zero, 0x2($a2) (rt=$ZERO, rs=$A2)
            Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(6) + (uint)((ushort)0x2))), (byte)(ctx->GetU32(0)));
            // sb $zero, 0x0($a2) (rt=$ZERO, rs=$A2)
            Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(6) + (uint)((ushort)0x0))), (byte)(ctx->GetU32(0)));
            // sb $zero, 0x1($a2) (rt=$ZERO, rs=$A2)
            Ps2Memory.Write8(ctx, ram, (uint)((ctx->GetU32(6) + (uint)((ushort)0x1))), (byte)(ctx->GetU32(0)));
            // ld $ra, 0x0($sp) (rt=$RA, rs=$SP)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + (uint)((ushort)0x0)))));
            }
            // addiu $sp, $sp, 0x10 (rt=$SP, rs=$SP)
            ctx->SetS32(29, (int)((ctx->GetS32(29) + 16)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
