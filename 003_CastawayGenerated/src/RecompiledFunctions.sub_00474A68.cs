/*
 * Calls sub_004894F0, then normalises the address that arrived in register 4. It writes that
 * address, a shifted copy of register 5 and the constant 256 to three fixed word addresses.
 * Depending on sub_004894F0's result, it either returns through OnReturn or tears down its frame
 * and hands off to sub_00489540.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Mmi;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_00474A68 (0x00474A68)
    public static unsafe void sub_00474A68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00474A68u, ctx, ram)) return;

        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (-48)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0x10u), ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
        // Registers 16 and 17 carry the incoming register 4 and 5 values across the call, so their
        // earlier contents are first saved in the 48-byte frame. Register 31 is saved as well
        // because the call setup overwrites it.
        ctx->SetU64(17, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 0x20u), ctx->GetU64(31));
        ctx->SetU64(31, 4672132u & 0xFFFFFFFF);
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        sub_004894F0(ctx, ram);

        // The call's result is kept because register 2 is reused for masks below.
        ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        // Only the top four bits decide the branch. An address whose top nibble is 7 keeps its low
        // 28 bits and gains bit 31, so 0x70001000 becomes 0x80001000. Any other address keeps only
        // its low 28 bits, so 0x20001000 becomes 0x00001000.
        ctx->SetS32(3, unchecked((int)ctx->GetU32(16)) >>> 28);
        ctx->SetS32(2, 7);
        bool b3 = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetS32(2, 268369920);
        if (!(b3))
        {
            ctx->SetS32(3, int.MinValue);
            ctx->SetU64(2, unchecked(ctx->GetU64(2) | 65535u));
            ctx->SetU64(16, unchecked(ctx->GetU64(16) & ctx->GetU64(2)));
            ctx->SetU64(16, unchecked(ctx->GetU64(16) | ctx->GetU64(3)));
        }
        else
        {
            ctx->SetU64(2, unchecked(ctx->GetU64(2) | 65535u));
            ctx->SetU64(16, unchecked(ctx->GetU64(16) & ctx->GetU64(2)));
        }

        ctx->SetS32(2, 268435456);
        ctx->SetS32(3, 268435456);
        ctx->SetU64(2, unchecked(ctx->GetU64(2) | 45072u));
        ctx->SetU64(3, unchecked(ctx->GetU64(3) | 45088u));
        // The three stores happen in a fixed order. First comes the masked address, then register
        // 17 shifted arithmetically right by 4 (0x140 becomes 0x14), and last the value 256.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(16));
        ctx->SetS32(4, unchecked(ctx->GetS32(17) >> 4));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3)), ctx->GetU32(4));
        ctx->SetS32(2, 268435456);
        ctx->SetU64(2, unchecked(ctx->GetU64(2) | 45056u));
        ctx->SetS32(3, 256);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(2)), ctx->GetU32(3));
        bool b4 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0x20u)));
        // On a nonzero result, the frame and saved registers are restored before sub_00489540 is
        // called as the final step. That callee therefore sees the caller's stack pointer and
        // register 31, and this method skips OnReturn on that path.
        if (!(b4))
        {
            ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0x10u)));
            ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + (48)));
            sub_00489540(ctx, ram);
            return;
        }

        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 0x10u)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (48)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
