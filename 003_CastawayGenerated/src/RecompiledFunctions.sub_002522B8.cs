/*
 * Passes the buffer of the object in register 4 to sub_0047C480, together with a sign-extended
 * byte from register 5 and a count. The count is the product of the object's words at offsets 8, 4
 * and 20. The buffer address is the word found through the pointer at offset 12. When offset 8 or
 * offset 4 is zero or negative, nothing is called.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from PS2 address 0x002522B8</summary>
    public static unsafe void sub_002522B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002522B8u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16));
        // Shifting left 24 and then arithmetically right 24 keeps only the low byte,
        // sign-extended; 0x1FF becomes -1 and 0x7F stays 127.
        ctx->SetS32(5, (int)(((uint)ctx->GetU32(5)) << 24));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
        var v = ctx->GetS64(2) <= 0L;
        ctx->SetS32(5, (int)(ctx->GetS32(5) >> 24));
        if (!v)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
            var x = ctx->GetS64(3) <= 0L;
            // With offsets 8, 4 and 20 holding 4, 3 and 2 the count is 24; products keep only
            // their low 32 bits, and offset 20 is not checked, so a zero there still makes the
            // call with count 0.
            var t = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
            ctx->LO = (ulong)(int)t;
            ctx->HI = (ulong)(int)(t >> 32);
            ctx->SetS32(3, (int)t);
            if (!x)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 12)));
                var t2 = (long)ctx->GetS32(3) * (long)ctx->GetS32(6);
                ctx->LO = (ulong)(int)t2;
                ctx->HI = (ulong)(int)(t2 >> 32);
                ctx->SetU64(6, ctx->LO);
                ctx->SetU64(31, 0x002522F4ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                RecompiledFunctions.sub_0047C480(ctx, ram);
            }
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
