using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // Function: sub_00415210 @ 0x00415210
        public static unsafe void sub_00415210(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00415210, ctx, ram)) return;
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0xFFFFFF80));   // addiu $sp, $sp, -0x80;
            // The seven 8-byte slots from 0x48 to 0x7F receive $a1 through $t3 in register order,
            // so those arguments lie contiguous in memory. $a0 is not spilled.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000048, ctx->GetU64(5));   // sd $a1, 0x48($sp);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000050, ctx->GetU64(6));   // sd $a2, 0x50($sp);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000058, ctx->GetU64(7));   // sd $a3, 0x58($sp);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000060, ctx->GetU64(8));   // sd $t0, 0x60($sp);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000068, ctx->GetU64(9));   // sd $t1, 0x68($sp);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000070, ctx->GetU64(10));   // sd $t2, 0x70($sp);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000078, ctx->GetU64(11));   // sd $t3, 0x78($sp);
            // Single-precision $f12, $f14, $f16 and $f18 go to the four words from 0x38 to 0x47,
            // directly below the integer slots.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000038, ctx->GetFpuBits(12));   // swc1 $f12, 0x38($sp);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0000003C, ctx->GetFpuBits(14));   // swc1 $f14, 0x3c($sp);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000040, ctx->GetFpuBits(16));   // swc1 $f16, 0x40($sp);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000044, ctx->GetFpuBits(18));   // swc1 $f18, 0x44($sp);
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 0x00000080));   // addiu $sp, $sp, 0x80;
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));   // jr $ra;
        }
    }
}
